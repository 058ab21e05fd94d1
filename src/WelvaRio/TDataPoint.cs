using System.Drawing;
using System.Windows.Forms;

namespace WelvaRio {
	/// <summary>TDataPointStyle</summary>
	public enum TDataPointStyle {
		/// <summary>Circle</summary>
		Circle,
		/// <summary>Cross</summary>
		Cross,
		/// <summary>Plus</summary>
		Plus,
		/// <summary>Square</summary>
		Square,
		/// <summary>Diamond</summary>
		Diamond,
		/// <summary>Triangle</summary>
		Triangle
	}

	/// <summary>Class for drawing single point</summary>
	public class TDataPoint : TGraphItem {
		private double FXData;
		private double FYData;
		private CUnitType FXUnits;
		private CUnitType FYUnits;
		private Color FColor;
		private int FSize;
		private TDataPointStyle FPointStyle;

		/// <summary>
		/// Defaults: a blue plus sign 3 pixels from centre to edge, in unitless coordinates,
		/// clipped to the plot area.
		/// </summary>
		public TDataPoint() {
			FXData = 0;
			FYData = 0;
			FXUnits = CUnitType.None;
			FYUnits = CUnitType.None;
			FColor = Color.Blue;
			FSize = 3;
			FPointStyle = TDataPointStyle.Plus;
			Clipped = true;
		}

		/// <summary>Draw point</summary>
		/// <param name="Canvas">Graphics context to draw on</param>
		/// <param name="Scaling">Scaling object</param>
		public override void Draw( Graphics Canvas, TGraphScaling Scaling ) {

			// A hidden point draws nothing, so its bounding rectangle is not grown either.
			if ( !Visible ) {
				return;
			}

			Rectangle rp = new Rectangle();
			Point pt = new Point();
			// Pen and brush are disposed at the end, and on the early return on bad units below.
			Pen pen = new Pen( FColor, 1 );
			Brush brush = new SolidBrush( FColor );

			double X;
			double Y;

			// Pick the horizontal and vertical axis units the point is plotted against, so data in
			// other units can be converted.
			CUnitType XAxisUnits;
			if ( TopAxis ) {
				XAxisUnits = Scaling.TopUnits;
			} else {
				XAxisUnits = Scaling.BottomUnits;
			}

			CUnitType YAxisUnits;
			if ( RightAxis ) {
				YAxisUnits = Scaling.RightUnits;
			} else {
				YAxisUnits = Scaling.LeftUnits;
			}

			// Test units for validity
			if (
				!Utilities.ConversionValid( FXUnits, XAxisUnits ) ||
				!Utilities.ConversionValid( FYUnits, YAxisUnits )
			) {
				// Units that cannot be converted to the axis units mean the point is silently not
				// drawn.
				pen.Dispose();
				brush.Dispose();
				return;
			}

			X = Utilities.ConvertUnits( FXData, FXUnits, XAxisUnits );
			Y = Utilities.ConvertUnits( FYData, FYUnits, YAxisUnits );

			pt = Scaling.ScaleToPixel( X, Y, TopAxis, RightAxis );
			// Start from a zero-size rectangle at the pixel and grow it by FSize on each side, so
			// the marker spans 2*FSize pixels; Size 3 at (100,50) gives the box 97..103 by 47..53.
			rp = new Rectangle( pt, new Size( 0, 0 ) );
			rp.Inflate( FSize, FSize );
			// Grows the item's tracked bounding rectangle to cover the marker, before clipping is
			// applied.
			InflateRectangle( rp );

			if ( Clipped ) {
				Canvas.SetClip( Scaling.PlotRect );
			} else {
				Canvas.ResetClip();
			}

			// A style not listed here draws nothing but still resets the clip below.
			switch ( FPointStyle ) {
			case TDataPointStyle.Circle:
				// Fill a circle
				Canvas.FillEllipse( brush, rp );
				break;
			case TDataPointStyle.Cross:
				// Draw a cross
				Canvas.DrawLine( pen, rp.Left, rp.Top, rp.Right, rp.Bottom );
				Canvas.DrawLine( pen, rp.Left, rp.Bottom, rp.Right, rp.Top );
				break;
			case TDataPointStyle.Plus:
				// Draw a plus
				Canvas.DrawLine( pen, rp.Left, pt.Y, rp.Right, pt.Y );
				Canvas.DrawLine( pen, pt.X, rp.Top, pt.X, rp.Bottom );
				break;
			case TDataPointStyle.Square:
				// Fill a square
				Canvas.FillRectangle( brush, rp );
				break;
			case TDataPointStyle.Diamond:
				// Fill a diamond
				Point[] pVertices = new Point[5];
				pVertices[0] = new Point( rp.Left, ( rp.Top + rp.Bottom ) / 2 );
				pVertices[1] = new Point( ( rp.Left + rp.Right ) / 2, rp.Top );
				pVertices[2] = new Point( rp.Right, ( rp.Top + rp.Bottom ) / 2 );
				pVertices[3] = new Point( ( rp.Left + rp.Right ) / 2, rp.Bottom );
				pVertices[4] = new Point( rp.Left, ( rp.Top + rp.Bottom ) / 2 );
				Canvas.FillPolygon( brush, pVertices );
				break;
			case TDataPointStyle.Triangle:
				// Fill a Triangle
				Point[] pVert = new Point[4];
				pVert[0] = new Point( rp.Left, rp.Bottom );
				pVert[1] = new Point( ( rp.Left + rp.Right ) / 2, rp.Top );
				pVert[2] = new Point( rp.Right, rp.Bottom );
				pVert[3] = new Point( rp.Left, rp.Bottom);
				Canvas.FillPolygon( brush, pVert );
				break;
			}

			// The clip is reset so later items on the same canvas are not drawn clipped to this
			// point's rectangle.
			Canvas.ResetClip();
			pen.Dispose();
			brush.Dispose();

		}

		// Routines for handling UI actions.  None are supported in this object

		/// <summary>Hit testing routine currently not supported</summary>
		public override bool HitTest( Point TestPoint, TGraphScaling Scaling ) {
			return false;
		}

		/// <summary>Handling of mouse down events, currently not supported</summary>
		public override bool MouseDown( MouseEventArgs E, TGraphScaling Scaling ) {
			return false;
		}

		/// <summary>Handling of mouse move events, currently not supported</summary>
		public override bool MouseMove( MouseEventArgs E, TGraphScaling Scaling ) {
			return false;
		}

		/// <summary>Handling of mouse up events, currently not supported</summary>
		public override bool MouseUp( MouseEventArgs E, TGraphScaling Scaling ) {
			return false;
		}

		/// <summary>Handling of keyboard events, currently not supported</summary>
		public override bool KeyDown( KeyEventArgs E, TGraphScaling Scaling ) {
			// Key events are passed on unhandled so other items or the form can act on them.
			E.Handled = false;
			return false;
		}

		/// <summary>X-axis position for the point</summary>
		public double XData {
			set {
				// Every setter raises DoChange only when the value really changes, so repeated
				// assignment causes no extra redraws.
				if ( FXData != value ) {
					FXData = value;
					DoChange();
				}
			}
			get { return FXData; }
		}

		/// <summary>Y-axis position for the point</summary>
		public double YData {
			set {
				if ( FYData != value ) {
					FYData = value;
					DoChange();
				}
			}
			get { return FYData; }
		}

		/// <summary>Unit type for the x-axis position</summary>
		public CUnitType XUnits {
			set {
				if ( FXUnits != value ) {
					FXUnits = value;
					DoChange();
				}
			}
			get { return FXUnits; }
		}

		/// <summary>Unit type for the y-axis position</summary>
		public CUnitType YUnits {
			set {
				if ( FYUnits != value ) {
					FYUnits = value;
					DoChange();
				}
			}
			get { return FYUnits; }
		}

		/// <summary>Point color</summary>
		public Color PointColor {
			set {
				if ( this.FColor != value ) {
					FColor = value;
					DoChange();
				}
			}
			get { return FColor; }
		}

		/// <summary>Size of the point (height or width)</summary>
		public int Size {
			set {
				if ( FSize != value ) {
					FSize = value;
					DoChange();
				}
			}
			get { return FSize; }
		}

		/// <summary>Style of the point</summary>
		public TDataPointStyle PointStyle {
			set {
				if ( this.FPointStyle != value ) {
					this.FPointStyle = value;
					DoChange();
				}
			}
			get { return FPointStyle; }
		}

	}

}
