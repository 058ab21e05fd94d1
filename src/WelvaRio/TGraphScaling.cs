/*
 * Converts between data values and screen pixels for all four axes. The constructor copies each
 * axis's range, log flag, zero substitute and units from the graph, so an instance is a snapshot
 * and must be rebuilt after the axes change. Horizontal values use the top or bottom axis across
 * the plot rectangle from left to right. Vertical values use the right or left axis from bottom to
 * top. CalcPixels and CalcScaled do the per-axis arithmetic in each direction.
 */
namespace WelvaRio {
  using System;
  using System.Drawing;
  
  public class TGraphScaling {
    private const int OVERFLOW_VALUE=50000; //Value used to represent a point
                                             //that is beyound useful limits    
    private double FBottomOrigin;
    private double FBottomExtent;
    private bool FBottomLog;
    private double FBottomSub;
    private CUnitType FBottomUnits;
	
    private double FTopOrigin;
    private double FTopExtent;
    private bool FTopLog;
    private double FTopSub;
    private CUnitType FTopUnits;
	
    private double FLeftOrigin;
    private double FLeftExtent;
    private bool FLeftLog;
    private double FLeftSub;
    private CUnitType FLeftUnits;
	
    private double FRightOrigin;
    private double FRightExtent;
    private bool FRightLog;
    private double FRightSub;
    private CUnitType FRightUnits;
	
    private Rectangle FPlotRect;
    private Rectangle FClientRect;
    
    /// <summary>
    /// This is the ratio of the client area's smaller side to 300 pixels; it stays 1 until
    /// ClientRect is set.
    /// </summary>
    private double FScalingFactor;
    
    /// <summary>
    /// Linear interpolation between the pixel ends, done in log10 space for log axes. Example:
    /// value 250 on 0..1000 over pixels 100..500 gives 100 + 0.25*400 = 200. On a log axis 1..1000
    /// over pixels 0..300, value 100 gives 2/3*300 = 200.
    /// </summary>
    public int CalcPixels(double Value, double Origin, double Extent, int OrgPix, int ExtPix,
                          bool Log, double ZeroSubsitute) {
      if (Log) {
        // Only the value is raised to ZeroSubsitute; Origin and Extent arrive positive for log
        // axes as long as the TAxis getters supply them with a positive ZeroSubstitute.
        if (Value<=ZeroSubsitute) {
          Value=ZeroSubsitute;
        }
        Value=Math.Log10(Value);
        Origin=Math.Log10(Origin);
        Extent=Math.Log10(Extent);
      }  
      double Result = Convert.ToDouble(OrgPix)+((Value-Origin)/(Extent-Origin))*Convert.ToDouble(ExtPix-OrgPix);
      // Clamping keeps far off-plot points, including the infinite result of a zero-width axis,
      // within int range before the conversion, which rounds to the nearest integer.
      if (Result > OVERFLOW_VALUE) {
        return OVERFLOW_VALUE;
      } else if (Result < -OVERFLOW_VALUE) {
        return -OVERFLOW_VALUE;
      }
      return Convert.ToInt32(Result);
    }

    /// <summary>
    /// This is the inverse of CalcPixels: the pixel's fraction along OrgPix..ExtPix is applied to
    /// the range, then raised back from log10 on log axes. Example: pixel 200 over pixels 0..300 on
    /// a 1..1000 log axis gives 10^2 = 100.
    /// </summary>
    public double CalcScaled(int Value, double Origin, double Extent, int OrgPix, int ExtPix,
                             bool Log, double ZeroSubsitute) {

      if (Log) {
        Origin=Math.Log10(Origin);
        Extent=Math.Log10(Extent);
      }  
      double Result=Origin+Convert.ToDouble(Value-OrgPix)/Convert.ToDouble(ExtPix-OrgPix)*(Extent-Origin);
      if (Log) {
        Result=Math.Pow(10,Result);
      }
      return Result;
    }

    public Point ScaleToPixel(PointD Value, bool TopAxis, bool RightAxis) {
      Point Result=new Point(0,0);
      double Origin;
      double Extent;
      bool Log;
      double ZeroSubstitute;
      if (TopAxis) {
        Origin=FTopOrigin;
        Extent=FTopExtent;
        Log=FTopLog;
        ZeroSubstitute=FTopSub;
      } else {       
        Origin=FBottomOrigin;
        Extent=FBottomExtent;
        Log=FBottomLog;
        ZeroSubstitute=FBottomSub;
      }
      Result.X=CalcPixels(Value.X, Origin, Extent, FPlotRect.Left, FPlotRect.Right, Log, ZeroSubstitute);
      if (RightAxis) {
        Origin=FRightOrigin;
        Extent=FRightExtent;
        Log=FRightLog;
        ZeroSubstitute=FRightSub;
      } else {      
        Origin=FLeftOrigin;
        Extent=FLeftExtent;
        Log=FLeftLog;
        ZeroSubstitute=FLeftSub;
      }
      // Y passes Bottom as the origin pixel and Top as the extent, so larger values sit higher on
      // screen.
      Result.Y=CalcPixels(Value.Y, Origin, Extent, FPlotRect.Bottom, FPlotRect.Top, Log, ZeroSubstitute);
      return Result;           
    }
    
    public Point ScaleToPixel(double XValue, double YValue, bool TopAxis, bool RightAxis) {      
      PointD Value=new PointD(XValue, YValue);
      return ScaleToPixel(Value, TopAxis, RightAxis);  
    }
    
    
    public PointD PixelToScale(Point Value, bool TopAxis, bool RightAxis) {
      PointD Result=new PointD(0,0);
      double Origin;
      double Extent;
      bool Log;
      double ZeroSubstitute;
      if (TopAxis) {
        Origin=FTopOrigin;
        Extent=FTopExtent;
        Log=FTopLog;
        ZeroSubstitute=FTopSub;
      } else {
        Origin=FBottomOrigin;
        Extent=FBottomExtent;
        Log=FBottomLog;
        ZeroSubstitute=FBottomSub;
      }
      Result.X=CalcScaled(Value.X, Origin, Extent, FPlotRect.Left, FPlotRect.Right, Log, ZeroSubstitute);
      if (RightAxis) {
        Origin=FRightOrigin;
        Extent=FRightExtent;
        Log=FRightLog;
        ZeroSubstitute=FRightSub;
      } else {
        Origin=FLeftOrigin;
        Extent=FLeftExtent;
        Log=FLeftLog;
        ZeroSubstitute=FLeftSub;
      }
      Result.Y=CalcScaled(Value.Y, Origin, Extent, FPlotRect.Bottom, FPlotRect.Top, Log, ZeroSubstitute);
      return Result;           
    }
    
    public PointD PixelToScale(int XValue, int YValue, bool TopAxis, bool RightAxis) {
      Point Value=new Point(XValue, YValue);
      return PixelToScale(Value, TopAxis, RightAxis);
    }

    public CUnitType BottomUnits {get{
      return FBottomUnits;
    }}

    public CUnitType LeftUnits {get{
      return FLeftUnits;
    }}

    public CUnitType RightUnits {get{
      return FRightUnits;
    }}

    public CUnitType TopUnits {get{
      return FTopUnits;
    }}
    
    public Rectangle PlotRect {get{
      return FPlotRect;
    } set {
      FPlotRect=value;
    }}
    
    public Rectangle ClientRect{get{
      return FClientRect;
    } set {
      FClientRect=value;
      // Example: a 600 by 450 client area gives 450/300 = 1.5.
      FScalingFactor=Convert.ToDouble(Math.Min(FClientRect.Width, FClientRect.Height))/300;
    }}

    public double ScalingFactor {get {
      return FScalingFactor;
    }}
    

    public TGraphScaling(BrineNorGraph Graph) {
      // Values come through the TAxis getters, so a log axis bound at or below zero arrives as its
      // ZeroSubstitute.
      FBottomOrigin=Graph.BottomAxis.Origin;
      FBottomExtent=Graph.BottomAxis.Extent;
      FBottomLog=Graph.BottomAxis.LogScale;
      FBottomSub=Graph.BottomAxis.ZeroSubstitute;
      FBottomUnits=Graph.BottomAxis.Units;
      FTopOrigin=Graph.TopAxis.Origin;
      FTopExtent=Graph.TopAxis.Extent;
      FTopLog=Graph.TopAxis.LogScale;
      FTopSub=Graph.TopAxis.ZeroSubstitute;
      FTopUnits=Graph.TopAxis.Units;
      FLeftOrigin=Graph.LeftAxis.Origin;
      FLeftExtent=Graph.LeftAxis.Extent;
      FLeftLog=Graph.LeftAxis.LogScale;
      FLeftSub=Graph.LeftAxis.ZeroSubstitute;
      FLeftUnits=Graph.LeftAxis.Units;
      FRightOrigin=Graph.RightAxis.Origin;
      FRightExtent=Graph.RightAxis.Extent;
      FRightLog=Graph.RightAxis.LogScale;
      FRightSub=Graph.RightAxis.ZeroSubstitute;
      FRightUnits=Graph.RightAxis.Units;
      FScalingFactor=1;
    }
  }
}
