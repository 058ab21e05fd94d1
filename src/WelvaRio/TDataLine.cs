using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;
using WelvaRio.DataObjects;

namespace WelvaRio {

	/// <summary>Class to draw a line between data sets stored in CDataSeries</summary>
	public class TDataLine : TGraphItem {
		private CDataSeries FXData;
		private CDataSeries FYData;
		private Color FColor;
		private Single FThickness;
		private DashStyle FLineStyle;

		/// <summary>
		/// No series are attached by default; Draw returns early until both XData and YData are
		/// set.
		/// </summary>
		public TDataLine() {
			FXData = null;
			FYData = null;
			FColor = Color.Blue;
			FThickness = 1;
			FLineStyle = DashStyle.Solid;
			Clipped = true;
		}

		/// <summary>Draw (line between) the point defined by the two CDataSeries objects</summary>
		/// <param name="Canvas">Drawing context on which to draw</param>
		/// <param name="Scaling">TGraphScaling object, defines the conversion between drawing context and physical units</param>
		public override void Draw( Graphics Canvas, TGraphScaling Scaling ) {
			if ( FXData == null || FYData == null || !Visible ) {
				return;
			}

			// Only indices present in both series are plotted; fewer than two points cannot form a
			// line.
			int nCount = Math.Min( FXData.DataCount, FYData.DataCount );
			if ( nCount <= 1 ) {
				return;
			}

			List<Point> parray = new List<Point>();
			Point pt;
			// Thickness is multiplied by the scaling factor (e.g. for printing) but never drawn
			// thinner than 1 pixel; 0.5 at factor 1 gives 1.
			Pen pen = new Pen( FColor, Convert.ToSingle( Math.Max( FThickness * Scaling.ScalingFactor, 1 ) ) );

			double X;
			double Y;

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
				!Utilities.ConversionValid( FXData.Units, XAxisUnits ) ||
				!Utilities.ConversionValid( FYData.Units, YAxisUnits )
			) {
				pen.Dispose();
				return;
			}

			pen.DashStyle = FLineStyle;

			if ( Clipped ) {
				Canvas.SetClip( Scaling.PlotRect );
			} else {
				Canvas.ResetClip();
			}

			// The series is split into runs of consecutive valid samples; each run is drawn as its
			// own polyline so gaps are not bridged.
			int i = 0;
			while ( i < nCount ) {

				parray.Clear();

				// The inner loop stops at the first invalid sample, leaving i pointing at it.
				while ( 
					i < nCount && 
					XData.IsValidData( i ) &&
					YData.IsValidData( i )
				) {
					X = Utilities.ConvertUnits( XData.GetData( i ), XData.Units, XAxisUnits );
					Y = Utilities.ConvertUnits( YData.GetData( i ), YData.Units, YAxisUnits );


					pt = Scaling.ScaleToPixel( X, Y, TopAxis, RightAxis );
					InflateRectangle( pt );
					parray.Add( pt );
					i++;
				}

				// Anything below zero gets a light grey area to indicate that it is not real
				// data. currently this mean not measuring anything good.
				if ( i < nCount - 1 && YData.GetData( i ) < 0 ) {
					double x0 = Utilities.ConvertUnits( XData.GetData( i ), XData.Units, XAxisUnits );
					double x1 = Utilities.ConvertUnits( XData.GetData( i + 1 ), XData.Units, XAxisUnits );
					// Only the X pixel positions matter here; Y is replaced with the plot
					// rectangle's top and bottom, giving a full-height band from sample i to
					// sample i+1.
					Point p0 = Scaling.ScaleToPixel( x0, 1, TopAxis, RightAxis );
					Point p1 = Scaling.ScaleToPixel( x1, 1, TopAxis, RightAxis );
					p0.Y = Scaling.PlotRect.Top;
					p1.Y = Scaling.PlotRect.Bottom;
					Canvas.FillRectangle(
						Brushes.LightGray,
						p0.X,
						p0.Y + 1,
						p1.X - p0.X,
						p1.Y - p0.Y - 1
					);
				}

				// A run of a single valid point produces no line.
				if ( parray.Count > 1 ) {
					Canvas.DrawLines( pen, parray.ToArray() );
				}

				// Skips the invalid sample that ended the run.
				i++;
			}

			Canvas.ResetClip();
			pen.Dispose();

			parray.Clear();

		}

		/// <summary>Define how the line items react to a hit test,  currently not defined</summary>
		/// <param name="TestPoint">Point to check</param>
		/// <param name="Scaling">TGraphScaling object, defines the conversion between drawing context and physical units</param>
		/// <returns>true or false indicating whether the point is inside the item (not valid for TDataLine)</returns>
		public override bool HitTest( Point TestPoint, TGraphScaling Scaling ) {
			return false;
		}

		/// <summary>Define how the line items react to a mouse down event,  currently not defined</summary>
		/// <param name="E">Mouse event details</param>
		/// <param name="Scaling">TGraphScaling object, defines the conversion between drawing context and physical units</param>
		/// <returns>true is the event was handled and false if not</returns>
		public override bool MouseDown( MouseEventArgs E, TGraphScaling Scaling ) {
			return false;
		}

		/// <summary>Define how the line items react to a mouse move event,  currently not defined</summary>
		/// <param name="E">Mouse event details</param>
		/// <param name="Scaling">TGraphScaling object, defines the conversion between drawing context and physical units</param>
		/// <returns>true is the event was handled and false if not</returns>
		public override bool MouseMove( MouseEventArgs E, TGraphScaling Scaling ) {
			return false;
		}

		/// <summary>Define how the line items react to a mouse up event,  currently not defined</summary>
		/// <param name="E">Mouse event details</param>
		/// <param name="Scaling">TGraphScaling object, defines the conversion between drawing context and physical units</param>
		/// <returns>true is the event was handled and false if not</returns>
		public override bool MouseUp( MouseEventArgs E, TGraphScaling Scaling ) {
			return false;
		}

		/// <summary>Define how the line items react to a key down event,  currently not defined</summary>
		/// <param name="E">Key event details</param>
		/// <param name="Scaling">TGraphScaling object, defines the conversion between drawing context and physical units</param>
		/// <returns>true is the event was handled and false if not</returns>
		public override bool KeyDown( KeyEventArgs E, TGraphScaling Scaling ) {
			E.Handled = false;
			return false;
		}

		/// <summary>
		/// X data series for the line
		/// </summary>
		public CDataSeries XData {
			set {
				if ( this.FXData != value ) {
					FXData = value;
					DoChange();
				}
			}
			get { return FXData; }
		}

		/// <summary>
		/// Y data series for the line
		/// </summary>
		public CDataSeries YData {
			set {
				if ( this.FYData != value ) {
					FYData = value;
					DoChange();
				}
			}
			get { return FYData; }
		}

		/// <summary>
		/// Color of the line
		/// </summary>
		public Color LineColor {
			set {
				if ( this.FColor != value ) {
					FColor = value;
					DoChange();
				}
			}
			get { return FColor; }
		}

		/// <summary>
		/// Thickness of the line
		/// </summary>
		public Single Thickness {
			set {
				if ( FThickness != value ) {
					FThickness = value;
					DoChange();
				}
			}
			get { return FThickness; }
		}

		/// <summary>
		/// Line style for drawing
		/// </summary>
		public DashStyle LineStyle {
			set {
				if ( FLineStyle != value ) {
					FLineStyle = value;
					DoChange();
				}
			}
			get { return FLineStyle; }
		}

		/// <summary>
		/// Check that XData and YData exist and have data
		/// </summary>
		/// <returns>true if there is data and false if not</returns>
		public bool HasData {
			// True only when both series exist and each has at least one sample; Draw still needs
			// two.
			get { 
				if( FXData == null || FYData == null ) {
					return false; 
				}
				return FXData.DataCount != 0 && FYData.DataCount != 0;
			}
		}

	}

}
