/*
 * Holds the settings of one graph axis: its range and step, log mode, tick and label switches,
 * text sizes, label colour and units. Setting a property raises OnChange so listeners learn of the
 * change, and most setters skip the event when the value is unchanged. While LogScale is on, the
 * Origin and Extent getters replace a bound at or below zero with ZeroSubstitute. The stored field
 * keeps its raw value.
 */
namespace WelvaRio {
  using System;
  using System.Drawing;
  
  public class TAxis {
    private double FOrigin;
    private double FExtent;
    private double FInc;
    private bool FLog;
    private bool FMinorTick;
    private bool FMajorTick;
    private bool FTickLabel;
    private bool FAxisLabel;
    private string FAxisText;
    private bool FVisible;
    private float FLabelSize;
    private float FTitleSize;
    private double FZeroSubstitute;
    private bool FLogExpIsLabel;
    private Color FLabelColor;
    private CUnitType FUnits;
    
    /// <summary>
    /// Raises OnChange with empty EventArgs; with no subscriber the new value is only stored.
    /// </summary>
    private void DoChange() {
      if (OnChange!=null) {
        OnChange(this, new EventArgs());
      }
    }
    
	public double Origin {get{
      // Example: origin 0 with LogScale on and ZeroSubstitute 0.01 reads as 0.01. Turning LogScale
      // off reads 0 again, since FOrigin itself is untouched.
      if (FLog&&(FOrigin<=0)) {
        return FZeroSubstitute;
      } else {
	   return FOrigin;
      }
    } set{
      if (FOrigin!=value) {
        FOrigin=value;
        DoChange();
      }
    }}

    public double Extent {get{
      // This is the same substitution as Origin, so a log axis never reads a bound at or below
      // zero unless ZeroSubstitute itself is.
      if (FLog&&(FExtent<=0)) {
        return FZeroSubstitute;
      } else {
       return FExtent;
      }
    } set{
      if (FExtent!=value) {
        FExtent=value;
        DoChange();
      } 
    }}
    
    public double Inc {get{
      return FInc;
    } set {
      if (FInc!=value) {
        FInc=value;
        DoChange();
      }
    }}
    
    public bool LogScale {get{
       return FLog;
    } set {
      if (FLog!=value) {
        FLog=value;
        DoChange();
      }
    }}
    
    public bool MinorTick{get{
       return FMinorTick;
    } set {
      if (FMinorTick!=value) {
        FMinorTick=value;
        DoChange();
      }
    }}
    
    public bool MajorTick{get{
       return FMajorTick;
    } set {
      if (FMajorTick!=value) {
        FMajorTick=value;
        DoChange();
      }
    }}
    
    public bool TickLabel{get{
       return FTickLabel;
    } set {
      if (FTickLabel!=value) {
        FTickLabel=value;
        DoChange();
      }
    }}
    
    public bool AxisLabel{get{
       return FAxisLabel;
    } set {
      if (FAxisLabel!=value) {
        FAxisLabel=value;
        DoChange();
      }
    }}
    
    public string AxisText{get{
       return FAxisText;
    } set {
      if (FAxisText!=value) {
        FAxisText=value;
        DoChange();
      }
    }}
    
    public bool Visible{get{
       return FVisible;
    } set {
      if (FVisible!=value) {
        FVisible=value;
        DoChange();
      }
    }}

    public float LabelSize{get{
       return FLabelSize;
    } set {
      if (FLabelSize!=value) {
        FLabelSize=value;
        DoChange();
      }
    }}

    public float TitleSize{get{
       return FTitleSize;
    } set {
      if (FTitleSize!=value) {
        FTitleSize=value;
        DoChange();
      }
    }}

    public double ZeroSubstitute{get{
       return FZeroSubstitute;
    } set {
      if (FZeroSubstitute!=value) {
        FZeroSubstitute=value;
        DoChange();
      }
    }}
    
    public bool LogExpIsLabel{get{
       return FLogExpIsLabel;
    } set {
      if (FLogExpIsLabel!=value) {
        FLogExpIsLabel=value;
        DoChange();
      }
    }}
    
    public Color LabelColor{get{
       return FLabelColor;
    } set {
      // Unlike the other setters this one has no equality test, so assigning the current colour
      // still raises OnChange.
      FLabelColor=value;
      DoChange();
    }}
    
    public CUnitType Units{get{
      return FUnits;
    } set {
      if (FUnits!=value) {
        FUnits=value;
        DoChange();
      }
    }}
    
    /// <summary>
    /// The defaults give a linear axis from 0 to 1000 with a step of 250, that is four major
    /// intervals, with every tick and label switch on.
    /// </summary>
    public TAxis() {
      FOrigin=0;
      FExtent=1000;
      FInc=250;
      FLog=false;
      FMinorTick=true;
      FMajorTick=true;
      FTickLabel=true;
      FAxisLabel=true;
      FAxisText=" ";
      FLabelSize=8;
      FTitleSize=12;
      FVisible=true;
      FZeroSubstitute=0.01;
      FLogExpIsLabel=false;
      FLabelColor=Color.Black;
      FUnits=CUnitType.None;
    }
    
    public event System.EventHandler OnChange;
  }
}
