using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelvaRio {
	/// <summary>
	/// Class to draw text on the graphics context
	/// </summary>
	public class TLabel : TGraphItem {
		private Color FLabelColor;
		private string FLabelText;
		private Font FLabelFont;
		private Point FPosition;
		private PointD FScaledPosition;


		/// <summary>
		/// The label starts unscaled at pixel (0,0) with black 10-point sans-serif text.
		/// </summary>
		public TLabel() {
			FLabelColor = Color.Black;
			FLabelText = "Label";
			FLabelFont = new Font( FontFamily.GenericSansSerif, 10 );
			FPosition = new Point( 0, 0 );
			FScaledPosition = new PointD( 0, 0 );
		}

		/// <summary>
		/// Draw the label
		/// </summary>
		/// <param name="Canvas">Graphics context to draw on</param>
		/// <param name="Scaling">Scaling object</param>
		public override void Draw( Graphics Canvas, TGraphScaling Scaling ) {

			if ( !Visible ) {
				return;
			}

			Point pt;
			Brush brush = new SolidBrush( FLabelColor );
			// The text is drawn in a font scaled by the scaling factor, as the axis labels are,
			// and the font is disposed with the brush.
			Font AFont = new Font(
				FLabelFont.FontFamily,
				Convert.ToSingle( FLabelFont.Size * Scaling.ScalingFactor ),
				FLabelFont.Style
			);

			// Scaled labels follow the axes through the scaling object; unscaled ones sit at a
			// fixed pixel position.
			if ( Scaled ) {
				pt = Scaling.ScaleToPixel( FScaledPosition, TopAxis, RightAxis );
			} else {
				pt = FPosition;
			}

			if ( Clipped ) {
				Canvas.SetClip( Scaling.PlotRect );
			} else {
				Canvas.ResetClip();
			}

			Canvas.DrawString( FLabelText, AFont, brush, pt );

			Canvas.ResetClip();
			brush.Dispose();
			AFont.Dispose();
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
			E.Handled = false;
			return false;
		}

		/// <summary>
		/// Position of the label in pixel coordinates
		/// </summary>
		public Point PixelPosition {
			get { return FPosition; }
			set {
				// Fields are assigned one by one; the stored value is a struct copy, so later
				// changes to the caller's Point do not affect the label.
				FPosition.X = value.X;
				FPosition.Y = value.Y;
			}
		}
		/// <summary>
		/// Position of the label in scaled coordinates
		/// </summary>
		public PointD ScaledPosition {
			get { return FScaledPosition; }
			set {
				FScaledPosition.X = value.X;
				FScaledPosition.Y = value.Y;
			}
		}
		/// <summary>
		/// Text content of the label
		/// </summary>
		public string LabelText {
			get { return FLabelText; }
			// Text, font and color changes do not raise DoChange, unlike position-carrying items,
			// so no redraw is requested.
			set {
				FLabelText = value;
			}
		}
		/// <summary>
		/// Font used for the label
		/// </summary>
		public Font LabelFont {
			get { return FLabelFont; }
		}
		/// <summary>
		/// Color used for the label
		/// </summary>
		public Color LabelColor {
			get { return FLabelColor; }
			set {
				FLabelColor = value;
			}
		}
	}
}
