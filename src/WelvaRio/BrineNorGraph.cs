/*
 * A WinForms control that draws the frame of a graph: a title, the outline of a plot rectangle,
 * and up to four axes with ticks, tick labels, grid lines and captions. A paint, or a call to
 * DrawExternal, builds a TGraphScaling for a target rectangle and hands it to DrawAxes. DrawAxes
 * first sizes the plot rectangle by setting aside room for the title and each visible axis's
 * labels, then draws everything against that rectangle. The OnDrawing and OnDrawn callbacks run
 * before and after the axes, so callers can draw underneath or on top. Property setters and axis
 * change events call Invalidate, so any setting change triggers a repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace WelvaRio
{
    public class BrineNorGraph : UserControl
    {
        /// <summary>
        /// Disposed together with the control in Dispose when it is not null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Grid flags are passed only to the bottom and right axes, so each grid direction is drawn
        /// once rather than twice.
        /// </summary>
        private bool FMajorGrid;
        private bool FMinorGrid;
        /// <summary>
        /// Title settings; FTitleSize is a point size that is multiplied by Scaling.ScalingFactor
        /// both when the title is drawn and when its space is reserved.
        /// </summary>
        private bool FTitleLabel;
        private string FTitleText;
        private int FTitleSize;

        /// <summary>
        /// The constructor subscribes AxisChange to each axis's OnChange, so changing any axis
        /// setting repaints the control.
        /// </summary>
        private TAxis FTop;
        private TAxis FBottom;
        private TAxis FLeft;
        private TAxis FRight;

        /// <summary>
        /// Plot rectangle from the most recent on-screen paint; DrawExternal does not update it.
        /// </summary>
        private Rectangle FPlotRect;

        /// <summary>
        /// Public delegate fields that receive the control, the scaling and the Graphics. OnDrawing
        /// runs after the plot rectangle is known but before the title and axes are drawn, so
        /// Scaling.PlotRect is already valid in the handler.
        /// </summary>
        public GraphDrawingEvent OnDrawing;
        public GraphDrawingEvent OnDrawn;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base control
        /// release its handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup; DoubleBuffered keeps the frequent Invalidate-driven repaints from
        /// flickering, and the resource manager applies the stored "$this" settings.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrineNorGraph));
            this.SuspendLayout();
            // 
            // BrineNorGraph
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.DoubleBuffered = true;
            this.Name = "BrineNorGraph";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Sets the default title, shows it at 18 points, and leaves both grids off by default.
        /// Each axis is created and wired to AxisChange.
        /// </summary>
        public BrineNorGraph()
            : base()
        {
            InitializeComponent();

            FTitleText = "BrineNor Graph";
            FTitleSize = 18;
            FTitleLabel = true;
            FTop = new TAxis();
            FTop.OnChange += new EventHandler(AxisChange);
            FBottom = new TAxis();
            FBottom.OnChange += new EventHandler(AxisChange);
            FLeft = new TAxis();
            FLeft.OnChange += new EventHandler(AxisChange);
            FRight = new TAxis();
            FRight.OnChange += new EventHandler(AxisChange);
        }

        /// <summary>
        /// Shared handler for all four axes; it only marks the control for repaint, and drawing
        /// happens in OnPaint.
        /// </summary>
        private void AxisChange(Object Sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Order matters here: GetPlotRectangle must run first because every later step reads
        /// Scaling.PlotRect. Top and left axes use Direction -1, so their ticks point up or left,
        /// away from the plot. Bottom and right axes use +1, so theirs point down or right.
        /// </summary>
        private void DrawAxes(Graphics Canvas, TGraphScaling Scaling)
        {
            GetPlotRectangle(Canvas, Scaling);
            if (OnDrawing != null)
            {
                OnDrawing(this, Scaling, Canvas);
            }

            DrawPlotRect(Canvas, Scaling);

            DrawHorizontalAxis(Canvas, Scaling.PlotRect.Top, -1, FTop, Scaling, false, false);
            DrawHorizontalAxis(Canvas, Scaling.PlotRect.Bottom, 1, FBottom, Scaling, FMajorGrid, FMinorGrid);
            DrawVerticalAxis(Canvas, Scaling.PlotRect.Left, -1, FLeft, Scaling, false, false);
            DrawVerticalAxis(Canvas, Scaling.PlotRect.Right, 1, FRight, Scaling, FMajorGrid, FMinorGrid);

            if (OnDrawn != null)
            {
                OnDrawn(this, Scaling, Canvas);
            }
        }

        /// <summary>
        /// The title is centred on the whole client rectangle, not on the plot. For example, with a
        /// client left edge of 0, a width of 400 and a measured title width of 120, the title
        /// starts at X = (400 - 120) / 2 = 140, 3 scaled pixels below the top.
        /// </summary>
        private void DrawPlotRect(Graphics Canvas, TGraphScaling Scaling)
        {
            // Draw the figure title centered horiz. and near the top
            SizeF TitleSize;
            Font TitleFont;
            Point P = new Point(0, 0);

            if (FTitleLabel)
            {
                // For example, a title size of 18 with a scaling factor of 1.5 gives a 27-point
                // font.
                TitleFont = new Font(this.Font.FontFamily, Convert.ToSingle(FTitleSize * Scaling.ScalingFactor));
                TitleSize = Canvas.MeasureString(FTitleText, TitleFont);
                P.Y = Scaling.ClientRect.Top + Convert.ToInt32(3 * Scaling.ScalingFactor);
                P.X = Scaling.ClientRect.Left + (Scaling.ClientRect.Width - Convert.ToInt32(TitleSize.Width)) / 2;
                Canvas.DrawString(FTitleText, TitleFont, Brushes.Black, P);
                TitleFont.Dispose();
            }

            // Draw the outline of the plot rectangle
            Pen Pn = new Pen(Color.Black);
            // Math.Max keeps the outline at least one unit wide when the scaling factor is below
            // 1.
            Pn.Width = Convert.ToSingle(Math.Max(1, Scaling.ScalingFactor));
            Canvas.DrawRectangle(Pn, Scaling.PlotRect);
            Pn.Dispose();
        }

        /// <summary>
        /// Draws one horizontal axis along row Y. Tick values are mapped to columns between
        /// PlotRect.Left (Origin) and PlotRect.Right (Extent) by Scaling.CalcPixels. Ticks are a
        /// fixed 5 pixels long and are not scaled. The pens are created before the visibility
        /// check, so the early return disposes them too.
        /// </summary>
        private void DrawHorizontalAxis
        (Graphics Canvas,
            int Y,
            int Direction,
            TAxis Axis,
            TGraphScaling Scaling,
            bool MajorGrid,
            bool MinorGrid)
        {
            // Draw an X axis for this graph
            int TickCount;
            int J;
            int X;
            int TickEnd;
            int TickStart;
            double TickValue;
            string Label;
            Point P = new Point(0, 0);
            SizeF S;
            Font Ft;
            Font SupFt;
            Brush Br;
            DateTime D = new DateTime();

            Pen Pn = new Pen(Color.Black);
            Pn.Width = Convert.ToSingle(Math.Max(1, Scaling.ScalingFactor));
            Pen G = new Pen(Color.LightGray);
            G.Width = Convert.ToSingle(Math.Max(1, Scaling.ScalingFactor));

            if (!Axis.Visible)
            {
                Pn.Dispose();
                G.Dispose();
                return;
            }

            if (Axis.LogScale)
            {
                // In log mode Inc is measured in decades. For example, Origin 1, Extent 1000 and
                // Inc 1 give |3 - 0| / 1 + 1 = 4 ticks, at 1, 10, 100 and 1000. Convert.ToInt32
                // rounds to the nearest integer rather than truncating.
                TickCount = Convert.ToInt32(Math.Abs(Math.Log10(Axis.Extent) - Math.Log10(Axis.Origin)) / Axis.Inc) + 1;
                TickStart = Y;
                TickEnd = Y + 5 * Direction;
                Ft = new Font(this.Font.FontFamily, Convert.ToSingle(Axis.LabelSize * Scaling.ScalingFactor));
                // The exponent font is 2 points smaller than the tick label font after scaling.
                SupFt = new Font(this.Font.FontFamily, Convert.ToSingle(Axis.LabelSize * Scaling.ScalingFactor) - 2);
                for (J = 0;
                J < TickCount;
                J++)
                {
                    // Steps in log space from Origin toward Extent, in either direction. For
                    // example, Origin 1000, Extent 1 and Inc 1 give 10^(3 - 2) = 10 at J = 2.
                    if (Axis.Origin < Axis.Extent)
                    {
                        TickValue = Math.Pow(10, Math.Log10(Axis.Origin) + Axis.Inc * Convert.ToDouble(J));
                    }
                    else
                    {
                        TickValue = Math.Pow(10, Math.Log10(Axis.Origin) - Axis.Inc * Convert.ToDouble(J));
                    }

                    X = Scaling.CalcPixels(TickValue,
                            Axis.Origin,
                            Axis.Extent,
                            Scaling.PlotRect.Left,
                            Scaling.PlotRect.Right,
                        Axis.LogScale,
                        Axis.ZeroSubstitute);

                    // In this branch a tick is kept as long as it does not lie past the right
                    // edge.
                    if (X <= Scaling.PlotRect.Right)
                    {
                        Canvas.DrawLine(Pn, X, TickStart, X, TickEnd);
                        // Grid lines are skipped at the plot edges so they do not overdraw the
                        // black outline. They stop one pixel inside the top and bottom edges for
                        // the same reason.
                        if (MajorGrid && X != Scaling.PlotRect.Left && X != Scaling.PlotRect.Right)
                        {
                            Canvas.DrawLine(G, X, Scaling.PlotRect.Bottom - 1, X, Scaling.PlotRect.Top + 1);
                        }

                        // Draw the exponent
                        if (Axis.LogExpIsLabel)
                        {
                            // The measured width centres the label on its tick. In the "10" form
                            // only the base is centred, and the exponent extends to the right of
                            // it.
                            S = Canvas.MeasureString((Math.Log10(TickValue)).ToString(), Ft);
                        }
                        else
                        {
                            S = Canvas.MeasureString("10", Ft);
                        }

                        P.X = X - Convert.ToInt32(S.Width / 2);
                        // Labels below the axis start 5 scaled pixels past the tick end. Labels
                        // above are raised by their own height plus that gap.
                        if (Direction > 0)
                        {
                            P.Y = TickEnd + Convert.ToInt32(5 * Scaling.ScalingFactor);
                        }
                        else
                        {
                            P.Y = TickEnd - Convert.ToInt32(S.Height + 5 * Scaling.ScalingFactor);
                        }
                        // Tick labels are drawn only when TickLabel is on, as only then does the
                        // plot layout leave room for them; P is set either way for the caption.
                        if (Axis.TickLabel)
                        {
                            if (Axis.LogExpIsLabel)
                            {
                                Canvas.DrawString((Math.Log10(TickValue)).ToString(), Ft, Brushes.Black, P);
                            }
                            else
                            {
                                Canvas.DrawString("10", Ft, Brushes.Black, P);
                                // The exponent is raised by half the base height and placed just
                                // after the base. For example, the tick at 100 is drawn as "10"
                                // with a small "2".
                                P.Y -= Convert.ToInt32(S.Height / 2);
                                P.X += Convert.ToInt32(S.Width);
                                Canvas.DrawString((Math.Log10(TickValue)).ToString(), SupFt, Brushes.Black, P);
                            }
                        }
                    }
                }
                SupFt.Dispose();
                Ft.Dispose();
            }
            else
            {
                // This count has two more ticks than the span holds, as on the vertical axis. For
                // example, Origin 0, Extent 10 and Inc 2 give 10 / 2 + 2 = 7 passes. Passes outside
                // the plot are dropped by the range check below.
                TickCount = Convert.ToInt32(Math.Abs(Axis.Extent - Axis.Origin) / Axis.Inc) + 2;
                TickStart = Y;
                TickEnd = Y + 5 * Direction;

                // Date and time axes start ticks exactly at Origin. Numeric axes snap the first
                // tick to a multiple of Inc counted from zero. For example, Origin 3 and Inc 2
                // step 0, 2, 4 and start at 4; Origin -3 steps 0, -2, -4 and starts below Origin.
                // These loops end only when Inc is positive.
                if (Axis.Units == CUnitType.Date || Axis.Units == CUnitType.Time)
                {
                    TickValue = Axis.Origin;
                }
                else
                {
                    if (Axis.Origin < 0)
                    {
                        TickValue = 0;
                        while (TickValue > Axis.Origin)
                        {
                            TickValue -= Axis.Inc;
                        }
                    }
                    else
                    {
                        TickValue = 0;
                        while (TickValue < Axis.Origin)
                        {
                            TickValue += Axis.Inc;
                        }
                    }
                }

                Ft = new Font(this.Font.FontFamily, Convert.ToSingle(Axis.LabelSize * Scaling.ScalingFactor));

                for (J = 0;
                J < TickCount;
                J++)
                {
                    // Date and time values are read as OLE Automation dates and formatted with the
                    // current culture's long time or short date pattern.
                    if (Axis.Units != CUnitType.Time && Axis.Units != CUnitType.Date)
                    {
                        Label = TickValue.ToString();
                    }
                    else
                    {
                        D = DateTime.FromOADate(TickValue);
                        if (Axis.Units == CUnitType.Time)
                        {
                            Label = D.ToLongTimeString();
                        }
                        else
                        {
                            Label = D.ToShortDateString();
                        }
                    }

                    X = Scaling.CalcPixels(TickValue,
                            Axis.Origin,
                            Axis.Extent,
                            Scaling.PlotRect.Left,
                            Scaling.PlotRect.Right,
                        Axis.LogScale,
                        Axis.ZeroSubstitute);

                    // Both edges are tested here, which drops snapped ticks that fall outside the
                    // plot.
                    if (X >= Scaling.PlotRect.Left && X <= Scaling.PlotRect.Right)
                    {
                        Canvas.DrawLine(Pn, X, TickStart, X, TickEnd);
                        if (MajorGrid && X != Scaling.PlotRect.Left && X != Scaling.PlotRect.Right)
                        {
                            Canvas.DrawLine(G, X, Scaling.PlotRect.Bottom - 1, X, Scaling.PlotRect.Top + 1);
                        }

                        S = Canvas.MeasureString(Label, Ft);
                        P.X = X - Convert.ToInt32(S.Width / 2);
                        if (Direction > 0)
                        {
                            P.Y = TickEnd + Convert.ToInt32(5 * Scaling.ScalingFactor);
                        }
                        else
                        {
                            P.Y = TickEnd - Convert.ToInt32(S.Height + 5 * Scaling.ScalingFactor);
                        }
                        if (Axis.TickLabel)
                        {
                            Canvas.DrawString(Label, Ft, Brushes.Black, P);
                        }
                    }
                    // The step follows the direction from Origin to Extent, so an axis with Origin
                    // above Extent still walks toward Extent.
                    if (Axis.Origin < Axis.Extent)
                    {
                        TickValue += Axis.Inc;
                    }
                    else
                    {
                        TickValue -= Axis.Inc;
                    }
                }
                Ft.Dispose();
            }

            // Draw the axis label
            Ft = new Font(this.Font.FontFamily, Convert.ToSingle(Axis.TitleSize * Scaling.ScalingFactor));
            // The unit name is appended in parentheses for every unit except None, Time and Date,
            // since date and time tick labels already show their form.
            if (Axis.Units != CUnitType.None && Axis.Units != CUnitType.Time && Axis.Units != CUnitType.Date)
            {
                Label = Axis.AxisText + " (" + Utilities.UnitsToString(Axis.Units) + ")";
            }
            else
            {
                Label = Axis.AxisText;
            }

            S = Canvas.MeasureString(Label, Ft);
            // P still holds the position of the last tick label, drawn or not, so the caption goes
            // one caption height further out, or takes the tick labels' place when they are off. If
            // no tick was in range, P is still at the canvas origin.
            if (Axis.TickLabel)
            {
                P.Y += Convert.ToInt32(S.Height) * Direction;
            }

            // The caption is centred on the plot rectangle, not on the whole client area.
            P.X = (Scaling.PlotRect.Left + Scaling.PlotRect.Right) / 2 - Convert.ToInt32(S.Width / 2);
            // Only the caption uses the axis's LabelColor; tick labels are always black.
            Br = new SolidBrush(Axis.LabelColor);
            // Drawn only when AxisLabel is on, as the plot layout leaves room for it only then.
            if (Axis.AxisLabel)
            {
                Canvas.DrawString(Label, Ft, Br, P);
            }
            Br.Dispose();

            Ft.Dispose();
            Pn.Dispose();
            G.Dispose();
        }

        /// <summary>
        /// Mirror of the horizontal case along column X. Values map from PlotRect.Bottom (Origin)
        /// up to PlotRect.Top (Extent), so larger values sit higher. Labels are rotated by -90 *
        /// Direction degrees: the right axis text reads bottom to top, and the left axis text reads
        /// top to bottom. In both cases the glyph height extends away from the plot.
        /// </summary>
        private void DrawVerticalAxis
        (Graphics Canvas,
            int X,
            int Direction,
            TAxis Axis,
            TGraphScaling Scaling,
            bool MajorGrid,
            bool MinorGrid)
        {
            // Draw a Y axis for this graph
            int TickCount;
            int J;
            int Y;
            int TickEnd;
            int TickStart;
            double TickValue;
            string Label;
            Point P = new Point(0, 0);
            SizeF S;
            Brush Br;
            Font Ft;
            Font SupFt;

            Pen Pn = new Pen(Color.Black);
            Pn.Width = Convert.ToSingle(Math.Max(1, Scaling.ScalingFactor));
            Pen G = new Pen(Color.LightGray);
            G.Width = Convert.ToSingle(Math.Max(1, Scaling.ScalingFactor));

            if (!Axis.Visible)
            {
                Pn.Dispose();
                G.Dispose();
                return;
            }

            if (Axis.LogScale)
            {
                // Same decade count as the horizontal log axis; for example, Origin 1, Extent 100
                // and Inc 1 give 3 ticks.
                TickCount = Convert.ToInt32(Math.Abs(Math.Log10(Axis.Extent) - Math.Log10(Axis.Origin)) / Axis.Inc) + 1;
                TickStart = X;
                TickEnd = X + 5 * Direction;
                Ft = new Font(this.Font.FontFamily, Convert.ToSingle(Axis.LabelSize * Scaling.ScalingFactor));
                SupFt = new Font(this.Font.FontFamily, Convert.ToSingle(Axis.LabelSize * Scaling.ScalingFactor) - 2);
                for (J = 0;
                J < TickCount;
                J++)
                {
                    if (Axis.Origin < Axis.Extent)
                    {
                        TickValue = Math.Pow(10, Math.Log10(Axis.Origin) + Axis.Inc * Convert.ToDouble(J));
                    }
                    else
                    {
                        TickValue = Math.Pow(10, Math.Log10(Axis.Origin) - Axis.Inc * Convert.ToDouble(J));
                    }

                    Y = Scaling.CalcPixels(TickValue,
                            Axis.Origin,
                            Axis.Extent,
                            Scaling.PlotRect.Bottom,
                            Scaling.PlotRect.Top,
                        Axis.LogScale,
                        Axis.ZeroSubstitute);

                    // In this branch a tick is kept as long as it does not lie above the top edge.
                    if (Y >= Scaling.PlotRect.Top)
                    {
                        Canvas.DrawLine(Pn, TickStart, Y, TickEnd, Y);
                        if (MajorGrid && Y != Scaling.PlotRect.Top && Y != Scaling.PlotRect.Bottom)
                        {
                            Canvas.DrawLine(G, Scaling.PlotRect.Left + 1, Y, Scaling.PlotRect.Right - 1, Y);
                        }

                        // Along a rotated label the text width runs vertically, so half the width
                        // is the offset that centres the label on the tick's row.
                        if (Axis.LogExpIsLabel)
                        {
                            S = Canvas.MeasureString((Math.Log10(TickValue)).ToString(), Ft);
                        }
                        else
                        {
                            S = Canvas.MeasureString("10", Ft);
                        }

                        P.Y = Y - Convert.ToInt32(S.Width / 2);
                        // On the right, the text reads upward, so it starts half its width below
                        // the tick. On the left, it reads downward, so it starts half its width
                        // above the tick. In both cases it sits 5 scaled pixels beyond the tick
                        // end.
                        if (Direction > 0)
                        {
                            P.Y = Y + Convert.ToInt32(S.Width / 2);
                            P.X = TickEnd + Convert.ToInt32(5 * Scaling.ScalingFactor);
                        }
                        else
                        {
                            P.Y = Y - Convert.ToInt32(S.Width / 2);
                            P.X = TickEnd - Convert.ToInt32(5 * Scaling.ScalingFactor);
                        }

                        // After the translate and rotate, (0, 0) is the label's start point in a
                        // frame that runs along the axis. ResetTransform sets the identity
                        // transform, not any transform the Graphics carried on entry.
                        Canvas.TranslateTransform(P.X, P.Y);
                        Canvas.RotateTransform(Convert.ToSingle(-90 * Direction));

                        // As on the horizontal axis, tick labels are drawn only when TickLabel is
                        // on.
                        if (Axis.TickLabel)
                        {
                            if (Axis.LogExpIsLabel)
                            {
                                Canvas.DrawString((Math.Log10(TickValue)).ToString(), Ft, Brushes.Black, new Point(0, 0));
                            }
                            else
                            {
                                Canvas.DrawString("10", Ft, Brushes.Black, new Point(0, 0));
                                // In the rotated frame, the exponent sits one base width along and
                                // half a base height up, matching the unrotated layout of the
                                // horizontal axis.
                                Canvas.DrawString((Math.Log10(TickValue)).ToString(),
                                SupFt,
                                Brushes.Black,
                                new Point(Convert.ToInt32(S.Width), -Convert.ToInt32(S.Height / 2)));
                            }
                        }

                        Canvas.ResetTransform();
                    }
                }
                SupFt.Dispose();
                Ft.Dispose();
            }
            else
            {
                Ft = new Font(this.Font.FontFamily, Convert.ToSingle(Axis.LabelSize * Scaling.ScalingFactor));
                // As on the horizontal axis, the count has two more ticks than the span holds, as a
                // snapped first tick can fall outside the plot. For example, Origin -3, Extent 10
                // and Inc 2 give 13 / 2 + 2 = 8 passes, -4 to 10; -4 is dropped below.
                TickCount = Convert.ToInt32(Math.Abs(Axis.Extent - Axis.Origin) / Axis.Inc) + 2;
                TickStart = X;
                TickEnd = X + 5 * Direction;
                // Same first-tick snapping as the horizontal axis, with the same requirement that
                // Inc be positive.
                if (Axis.Units == CUnitType.Date || Axis.Units == CUnitType.Time)
                {
                    TickValue = Axis.Origin;
                }
                else
                {
                    TickValue = 0;
                    if (Axis.Origin < 0)
                    {
                        while (TickValue > Axis.Origin)
                        {
                            TickValue -= Axis.Inc;
                        }
                    }
                    else
                    {
                        while (TickValue < Axis.Origin)
                        {
                            TickValue += Axis.Inc;
                        }
                    }
                }

                for (J = 0;
                J < TickCount;
                J++)
                {
                    Y = Scaling.CalcPixels(TickValue,
                        Axis.Origin,
                        Axis.Extent,
                        Scaling.PlotRect.Bottom,
                        Scaling.PlotRect.Top,
                    Axis.LogScale,
                    Axis.ZeroSubstitute);

                    // Both edges are tested, so a snapped tick outside the plot, such as -4 for
                    // Origin -3, is skipped.
                    if (Y >= Scaling.PlotRect.Top && Y <= Scaling.PlotRect.Bottom)
                    {
                        Canvas.DrawLine(Pn, TickStart, Y, TickEnd, Y);
                        if (MajorGrid && Y != Scaling.PlotRect.Top && Y != Scaling.PlotRect.Bottom)
                        {
                            Canvas.DrawLine(G, Scaling.PlotRect.Left + 1, Y, Scaling.PlotRect.Right - 1, Y);
                        }

                        // Date and time ticks are read as OLE Automation dates and labelled as the
                        // horizontal axis labels them.
                        if (Axis.Units == CUnitType.Time)
                        {
                            Label = DateTime.FromOADate(TickValue).ToLongTimeString();
                        }
                        else if (Axis.Units == CUnitType.Date)
                        {
                            Label = DateTime.FromOADate(TickValue).ToShortDateString();
                        }
                        else
                        {
                            Label = TickValue.ToString();
                        }
                        // The label width is measured after choosing the text, because the width
                        // sets where the rotated label starts.
                        S = Canvas.MeasureString(Label, Ft);
                        if (Direction > 0)
                        {
                            P.Y = Y + Convert.ToInt32(S.Width / 2);
                            P.X = TickEnd + Convert.ToInt32(5 * Scaling.ScalingFactor);
                        }
                        else
                        {
                            P.Y = Y - Convert.ToInt32(S.Width / 2);
                            P.X = TickEnd - Convert.ToInt32(5 * Scaling.ScalingFactor);
                        }

                        Canvas.TranslateTransform(P.X, P.Y);
                        Canvas.RotateTransform(Convert.ToSingle(-90 * Direction));

                        if (Axis.TickLabel)
                        {
                            Canvas.DrawString(Label, Ft, Brushes.Black, new Point(0, 0));
                        }
                        Canvas.ResetTransform();
                    }

                    // Walks toward Extent whichever way the axis runs, as on the horizontal axis.
                    if (Axis.Origin < Axis.Extent)
                    {
                        TickValue += Axis.Inc;
                    }
                    else
                    {
                        TickValue -= Axis.Inc;
                    }
                }
                Ft.Dispose();
            }

            Ft = new Font(this.Font.FontFamily, Convert.ToSingle(Axis.TitleSize * Scaling.ScalingFactor));
            // Any unit other than None, including Time and Date, is appended in parentheses to the
            // caption here.
            if (Axis.Units != CUnitType.None)
            {
                Label = Axis.AxisText + " (" + Utilities.UnitsToString(Axis.Units) + ")";
            }
            else
            {
                Label = Axis.AxisText;
            }

            // P.X still holds the last tick label's column. If no tick was in range, it is still
            // 0.
            S = Canvas.MeasureString(Label, Ft);

            // Draw the label, one caption height beyond the tick labels, or in their place when
            // they are off
            if (Axis.TickLabel)
            {
                P.X += Convert.ToInt32(S.Height) * Direction;
            }
            // The caption is centred on the plot's vertical midpoint, using the same half-width
            // offset rule as the tick labels.
            if (Direction > 0)
            {
                P.Y = (Scaling.PlotRect.Top + Scaling.PlotRect.Bottom) / 2 + Convert.ToInt32(S.Width / 2);
            }
            else
            {
                P.Y = (Scaling.PlotRect.Top + Scaling.PlotRect.Bottom) / 2 - Convert.ToInt32(S.Width / 2);
            }

            // The caption is drawn in the same rotated frame as the tick labels, then the
            // transform is reset to identity.
            Br = new SolidBrush(Axis.LabelColor);
            Canvas.TranslateTransform(P.X, P.Y);
            Canvas.RotateTransform(Convert.ToSingle(-90 * Direction));

            if (Axis.AxisLabel)
            {
                Canvas.DrawString(Label, Ft, Br, new Point(0, 0));
            }
            Canvas.ResetTransform();

            Br.Dispose();
            Ft.Dispose();
            Pn.Dispose();
            G.Dispose();
        }

        /// <summary>
        /// The plot area starts as the target rectangle shrunk by a fixed 6 pixels on each side.
        /// Room for the title and the top axis is taken from the top, and room for the bottom axis
        /// from the height. The left axis shifts the left edge, and the right axis reduces the
        /// width. Because vertical axis labels are rotated, text heights serve as widths there. For
        /// example, a 400 by 300 client area shrinks to (6, 6, 388, 288); a 28-pixel title then
        /// gives Y 34 and height 260.
        /// </summary>
        private void GetPlotRectangle(Graphics Canvas, TGraphScaling Scaling)
        {
            // Compute the dimensions of the rectangle, within the window, in which the plot will be drawn.
            // i.e., allow space for title and axis labels that may or may not be drawn.

            Rectangle Rct;

            Rct = Scaling.ClientRect;
            Rct.Inflate(-6, -6);

            float Y;

            if (FTitleLabel)
            {
                Y = GetLabelHeight(this.Font.FontFamily,
                        this.Font.Style,
                        Convert.ToSingle(FTitleSize * Scaling.ScalingFactor),
                        Canvas,
                    FTitleText);

                Rct.Y += Convert.ToInt32(Y);
                Rct.Height -= Convert.ToInt32(Y);
            }

            // The height of the two horizontal axes in pixels

            if (TopAxis.Visible)
            {
                // A caption reserves its height plus 10 scaled pixels, and tick labels reserve
                // their height plus 5. Each is counted only if that element is switched on,
                // matching the drawing code's switches.
                Y = 0;
                if (TopAxis.AxisLabel)
                {
                    Y += GetLabelHeight(this.Font.FontFamily,
                                this.Font.Style,
                            Convert.ToSingle(TopAxis.TitleSize * Scaling.ScalingFactor),
                            Canvas,
                                TopAxis.AxisText);
                    Y += Convert.ToSingle(10 * Scaling.ScalingFactor);
                }

                if (TopAxis.TickLabel)
                {
                    // Tick label height is measured on AxisText at the label size, so only the
                    // font decides this room, not the actual tick strings.
                    Y += GetLabelHeight(this.Font.FontFamily,
                                this.Font.Style,
                            Convert.ToSingle(TopAxis.LabelSize * Scaling.ScalingFactor),
                            Canvas,
                                TopAxis.AxisText);
                    Y += Convert.ToSingle(5 * Scaling.ScalingFactor);
                }

                Rct.Y += Convert.ToInt32(Y);
                Rct.Height -= Convert.ToInt32(Y);
            }

            if (BottomAxis.Visible)
            {
                Y = 0;
                if (BottomAxis.AxisLabel)
                {
                    Y += GetLabelHeight(this.Font.FontFamily,
                                this.Font.Style,
                            Convert.ToSingle(BottomAxis.TitleSize * Scaling.ScalingFactor),
                            Canvas,
                                BottomAxis.AxisText);
                    Y += Convert.ToSingle(10 * Scaling.ScalingFactor);
                }

                if (BottomAxis.TickLabel)
                {
                    Y += GetLabelHeight(this.Font.FontFamily,
                                this.Font.Style,
                            Convert.ToSingle(BottomAxis.LabelSize * Scaling.ScalingFactor),
                            Canvas,
                                BottomAxis.AxisText);
                    Y += Convert.ToSingle(5 * Scaling.ScalingFactor);
                }

                // The bottom axis only reduces the height, leaving the top edge where the title
                // and top axis put it.
                Rct.Height -= Convert.ToInt32(Y);
            }

            // The width of the two vertical axes in pixels
            float X;
            if (LeftAxis.Visible)
            {
                X = 0;
                if (LeftAxis.AxisLabel)
                {
                    X += GetLabelHeight(this.Font.FontFamily,
                                this.Font.Style,
                            Convert.ToSingle(LeftAxis.TitleSize * Scaling.ScalingFactor),
                            Canvas,
                                LeftAxis.AxisText);
                    X += Convert.ToSingle(10 * Scaling.ScalingFactor);
                }

                if (LeftAxis.TickLabel)
                {
                    X += GetLabelHeight(this.Font.FontFamily,
                                this.Font.Style,
                            Convert.ToSingle(LeftAxis.LabelSize * Scaling.ScalingFactor),
                            Canvas,
                                LeftAxis.AxisText);
                    X += Convert.ToSingle(5 * Scaling.ScalingFactor);
                }

                // The left axis moves the left edge right and shrinks the width by the same
                // amount, so the right edge stays put.
                Rct.X += Convert.ToInt32(X);
                Rct.Width -= Convert.ToInt32(X);
            }

            if (RightAxis.Visible)
            {
                X = 0;
                if (RightAxis.AxisLabel)
                {
                    X += GetLabelHeight(this.Font.FontFamily,
                                this.Font.Style,
                            Convert.ToSingle(RightAxis.TitleSize * Scaling.ScalingFactor),
                            Canvas,
                                RightAxis.AxisText);
                    X += Convert.ToSingle(10 * Scaling.ScalingFactor);
                }

                if (RightAxis.TickLabel)
                {
                    X += GetLabelHeight(this.Font.FontFamily,
                                this.Font.Style,
                            Convert.ToSingle(RightAxis.LabelSize * Scaling.ScalingFactor),
                            Canvas,
                                RightAxis.AxisText);
                    X += Convert.ToSingle(5 * Scaling.ScalingFactor);
                }

                // The right axis only reduces the width. When it is hidden, a fixed 10 scaled
                // pixels are still kept as a right margin.
                Rct.Width -= Convert.ToInt32(X);
            }
            else
            {
                Rct.Width -= Convert.ToInt32(10 * Scaling.ScalingFactor);
            }

            // This is the rectangle every later drawing step and each CalcPixels call reads
            // through Scaling.
            Scaling.PlotRect = Rct;
        }

        /// <summary>
        /// Builds a temporary font in the given family, style and size, measures the text, and
        /// returns only the height. The font is disposed before returning.
        /// </summary>
        private float GetLabelHeight
        (FontFamily Family,
            FontStyle Style,
            float Size,
            Graphics Canvas,
            string Text)
        {
            // Return the size of the label in pixels
            Font Ft = new Font(Family, Size, Style);
            SizeF Siz = Canvas.MeasureString(Text, Ft);
            Ft.Dispose();
            return Siz.Height;
        }

        /// <summary>
        /// A fresh scaling is built for every paint and sized to the client area. Its plot
        /// rectangle is cached afterward for the PlotRectangle property.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            TGraphScaling Scaling = new TGraphScaling(this);
            Scaling.ClientRect = this.ClientRectangle;
            DrawAxes(e.Graphics, Scaling);
            FPlotRect = Scaling.PlotRect;
        }

        /// <summary>
        /// The layout depends on the control's size, so any resize triggers a full repaint.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        /// <summary>
        /// Draws the same frame into any Graphics and rectangle, using this control's font and
        /// settings. It does not change the cached plot rectangle, and the caller's Graphics is
        /// left with the identity transform.
        /// </summary>
        public void DrawExternal(Rectangle Rect, Graphics Canvas)
        {
            TGraphScaling Scaling = new TGraphScaling(this);
            Scaling.ClientRect = Rect;

            DrawAxes(Canvas, Scaling);
        }

        /// <summary>
        /// Each setter repaints only when the value actually changes, so setting the same value
        /// again costs nothing.
        /// </summary>
        public bool MajorGrid
        {
            get
            {
                return FMajorGrid;
            }
            set
            {
                if (FMajorGrid != value)
                {
                    FMajorGrid = value;
                    Invalidate();
                }
            }
        }

        public bool MinorGrid
        {
            get
            {
                return FMinorGrid;
            }
            set
            {
                if (FMinorGrid != value)
                {
                    FMinorGrid = value;
                    Invalidate();
                }
            }
        }

        public bool TitleLabel
        {
            get
            {
                return FTitleLabel;
            }
            set
            {
                if (FTitleLabel != value)
                {
                    FTitleLabel = value;
                    Invalidate();
                }
            }
        }

        public string TitleText
        {
            get
            {
                return FTitleText;
            }
            set
            {
                // Strings compare by value here, so assigning equal text does not trigger a
                // repaint.
                if (FTitleText != value)
                {
                    FTitleText = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The axis getters return the live axis objects. Changes made through them repaint through
        /// AxisChange rather than through a setter.
        /// </summary>
        public TAxis TopAxis
        {
            get
            {
                return FTop;
            }
        }

        public TAxis BottomAxis
        {
            get
            {
                return FBottom;
            }
        }

        public TAxis LeftAxis
        {
            get
            {
                return FLeft;
            }
        }

        public TAxis RightAxis
        {
            get
            {
                return FRight;
            }
        }

        /// <summary>
        /// Holds the plot rectangle from the last on-screen paint. It is empty before the first
        /// paint.
        /// </summary>
        public Rectangle PlotRectangle
        {
            get
            {
                return FPlotRect;
            }
        }
    }
}
