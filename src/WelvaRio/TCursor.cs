using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelvaRio {
	/// <summary>Styles for displaying TCursor</summary>
	public enum TCursorStyle {
		/// <summary>Cross hair</summary>
		ctCross,
		/// <summary>Horizontal line</summary>
		ctHorizontal,
		/// <summary>Vertical line</summary>
		ctVertical
	}

	/// <summary>Draws a cursor</summary>
	public class TCursor : TGraphItem {
		private TCursorStyle FStyle;
		private TDataLine FDataLine;
		private int FIndex;
		private Point FPixels;		// When not scaled the position in pixels
		private PointD FPosition;	// When scaled the position in scaled units
		private Color FLineColor;

		// Interactive tracking
		private bool FXGrabbed;
		private int FXOffset;
		private int FYOffset;
		private bool FYGrabbed;

		// Draw position text
		private bool FDrawText;

		/// <summary>
		/// Cursors default to scaled coordinates at (1,1), so they move with the axes; HitWidth
		/// sets the grab tolerance in pixels.
		/// </summary>
		public TCursor() {
			FStyle = TCursorStyle.ctCross;
			Scaled = true;
			FPosition = new PointD( 1, 1 );
			FLineColor = Color.Red;
			HitWidth = 3;
			FDrawText = false;
		}

		/// <summary>
		/// Snaps the cursor to the sample nearest its X position and takes that sample's X and Y,
		/// so an attached cursor always sits on the line.
		/// </summary>
		private void AdjustToDataLine()
		{
            if(FDataLine != null && FDataLine.HasData)
            {
                int ind = FDataLine.XData.IndexFromValue(FPosition.X, true);
                FPosition.X = FDataLine.XData.GetData(ind);
                FPosition.Y = FDataLine.YData.GetData(ind);
            }

		}

		/// <summary>Draw the TCursor</summary>
		/// <param name="Canvas">Graphics context to draw on</param>
		/// <param name="Scaling">Scaling object</param>
		public override void Draw( Graphics Canvas, TGraphScaling Scaling ) {

			if ( !Visible ) {
				return;
			}

			Pen pen = new Pen( FLineColor );
			Point pt1 = new Point();
			Point pt2 = new Point();

			// For scaled cursors the pixel position is recomputed on every draw, which keeps hit
			// testing in step with axis changes.
			if ( Scaled ) {
				FPixels = Scaling.ScaleToPixel( FPosition.X, FPosition.Y, TopAxis, RightAxis );
			}

			// The bounding rectangle is rebuilt from scratch each draw because the cursor moves;
			// the extra pixel on each side covers the 1-pixel line.
			ResetRectangle();

			if ( FStyle == TCursorStyle.ctCross || FStyle == TCursorStyle.ctHorizontal ) {
				// Lines stop 1 pixel inside the plot rectangle so they do not overdraw its border.
				pt1.X = Scaling.PlotRect.Left + 1;
				pt1.Y = FPixels.Y;
				pt2.X = Scaling.PlotRect.Right - 1;
				pt2.Y = FPixels.Y;
				Canvas.DrawLine( pen, pt1, pt2 );
				pt1.Y -= 1;
				pt2.Y += 1;
				InflateRectangle( pt1 );
				InflateRectangle( pt2 );
			}

			if ( FStyle == TCursorStyle.ctCross || FStyle == TCursorStyle.ctVertical ) {
				pt1.X = FPixels.X;
				pt1.Y = Scaling.PlotRect.Top + 1;
				pt2.X = FPixels.X;
				pt2.Y = Scaling.PlotRect.Bottom - 1;
				Canvas.DrawLine( pen, pt1, pt2 );
				pt1.X -= 1;
				pt2.X += 1;
				InflateRectangle( pt1 );
				InflateRectangle( pt2 );
			}

			// The coordinate text is shown for one draw only and then cleared; mouse handlers set
			// it again while dragging and on release.
			if ( FDrawText ) {
				CUnitType yUnits;
				System.Drawing.Font sFont = new System.Drawing.Font( System.Drawing.FontFamily.GenericSansSerif, 10 );
				if ( RightAxis ) {
					yUnits = Scaling.RightUnits;
				} else {
					yUnits = Scaling.LeftUnits;
				}
				// X is always labelled with the bottom axis units, even when the cursor uses the
				// top axis.
				Canvas.DrawString(
					"(" + FPosition.X.ToString( "0.000 " ) + Utilities.UnitsToString( Scaling.BottomUnits ) + " ," +
					FPosition.Y.ToString( "0.000 " ) + Utilities.UnitsToString(yUnits) + ")", 
					sFont,
					Brushes.Black,
					Scaling.PlotRect.Location
				);
				sFont.Dispose();
				FDrawText = false;
			}
			pen.Dispose();
		}

		// Interactive event handlers
		#region "Event Handlers"
		/// <summary>Hit test, indicates whether a line on the TCursor has a hit</summary>
		public override bool HitTest( Point TestPoint, TGraphScaling Scaling ) {
			// HitTest uses FPixels from the last Draw, so it is only current after the cursor has
			// been drawn once.
			switch ( FStyle ) {
			case TCursorStyle.ctHorizontal:
				return ( Math.Abs( FPixels.Y - TestPoint.Y ) <= HitWidth );
			case TCursorStyle.ctVertical:
				return ( Math.Abs( FPixels.X - TestPoint.X ) <= HitWidth );
			case TCursorStyle.ctCross:
				return ( Math.Abs( FPixels.Y - TestPoint.Y ) <= HitWidth ) || Math.Abs( FPixels.X - TestPoint.X ) <= HitWidth;
			}
			return false;
		}

		/// <summary>Handles mouse down events</summary>
		public override bool MouseDown( MouseEventArgs E, TGraphScaling Scaling ) {
			// The offset keeps the cursor from jumping to the mouse: dragging moves it by the same
			// amount the mouse moves.
			FXOffset = FPixels.X - E.X;
			FYOffset = FPixels.Y - E.Y;
			FXGrabbed = ( Math.Abs( FXOffset ) <= HitWidth );
			// An attached cursor cannot be grabbed vertically, because its Y is taken from the
			// data line.
			FYGrabbed = ( Math.Abs( FYOffset ) <= HitWidth ) && !Attached;
			FDrawText = FXGrabbed || FYGrabbed;
			return ( FXGrabbed || FYGrabbed );
		}

		/// <summary>Handles mouse move events</summary>
		public override bool MouseMove( MouseEventArgs E, TGraphScaling Scaling ) {
			// The target is clamped to 1 pixel inside the plot rectangle, matching the drawn line
			// extent.
			Point pt = new Point( E.X + FXOffset, E.Y + FYOffset );
			pt.X = Math.Max( pt.X, Scaling.PlotRect.Left + 1 );
			pt.X = Math.Min( pt.X, Scaling.PlotRect.Right - 1 );
			pt.Y = Math.Max( pt.Y, Scaling.PlotRect.Top + 1 );
			pt.Y = Math.Min( pt.Y, Scaling.PlotRect.Bottom - 1 );
			PointD ret = Scaling.PixelToScale( pt, TopAxis, RightAxis );
			if ( FXGrabbed ) {
				FPixels.X = pt.X;
				FPosition.X = ret.X;
				if(Attached)
				{
					// Snapping after the move can put the cursor on a sample other than the one
					// under the mouse, and replaces Y too.
					AdjustToDataLine();
				}
			}
			if ( FYGrabbed ) {
				FPixels.Y = pt.Y;
				FPosition.Y = ret.Y;
			}
			// DoChange runs on every move, even when nothing is grabbed.
			DoChange();
			FDrawText = FXGrabbed || FYGrabbed;
			return ( FXGrabbed || FYGrabbed );
		}

		/// <summary>Handles mouse up events</summary>
		public override bool MouseUp( MouseEventArgs E, TGraphScaling Scaling ) {
			if ( FXGrabbed || FYGrabbed ) {
				FXGrabbed = false;
				FYGrabbed = false;
				FDrawText = true;
				return true;
			}
			return false;
		}

		/// <summary>Handles key events</summary>
		public override bool KeyDown( KeyEventArgs E, TGraphScaling Scaling ) {
			E.Handled = false;
			return false;
		}
		#endregion

		/// <summary>Indicates whether the TCursor is attached to a TDataLine</summary>
		public bool Attached {
			get { return FDataLine != null; }
		}

		/// <summary>TDataLine object to which the TCursor is attached</summary>
		public TDataLine DataLine {
			// Attaching snaps Y to the sample nearest the current X but leaves X itself as is;
			// passing null detaches.
			set {
				FDataLine = value;
				FIndex = 0;
				if ( FDataLine != null && FDataLine.HasData ) {
					FIndex = FDataLine.XData.IndexFromValue( FPosition.X );
					FPosition.Y = FDataLine.YData.GetData( FIndex );
				}
				DoChange();
			}
			get {
				return FDataLine; 
			}
		}

		/// <summary>Scaled coordinates of the TCursor</summary>
		public PointD ScaledPosition {
			set {
				// Ignored while the cursor is in pixel mode, and Pixels below is ignored in scaled
				// mode.
				if ( Scaled ) {
					FPosition = value;
                    if(Attached)
                        AdjustToDataLine();
					DoChange();
				}
			}
			get {
				return FPosition;
			}
		}

		/// <summary>Pixel coordinates of the TCursor</summary>
		public Point Pixels {
			set {
				if ( !Scaled ) {
					FPixels = value;
					DoChange();
				}
			}
			get {
				return FPixels;
			}
		}

		/// <summary>Color to draw the TCursor lines</summary>
		public Color LineColor {
			set {
				FLineColor = value;
				DoChange();
			}
			get { return FLineColor; }
		}

	}

	/// <summary>
	/// Structure for specifying position of an item.  Using PointD rather than Point to get around
	/// being limited to pixel addressing.
	/// </summary>
	public struct PointD {
		double FX;
		double FY;
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="X">Abscissa of the point</param>
		/// <param name="Y">Ordinate of the point</param>
		public PointD( double X, double Y ) {
			FX = X;
			FY = Y;
		}
		/// <summary>
		/// Double-precision abscissa of the point
		/// </summary>
		public double X {
			get { return FX; }
			set { FX = value; }
		}
		/// <summary>
		/// Double-precision ordinate of the point
		/// </summary>
		public double Y {
			get { return FY; }
			set { FY = value; }
		}
	}
}
