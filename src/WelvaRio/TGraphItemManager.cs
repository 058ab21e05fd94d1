/*
 * Keeps an ordered list of graph items attached to one graph and routes the graph's paint and
 * mouse events to them. On each OnDrawn the items draw in list order, so later items paint over
 * earlier ones; mouse events go to the items in the same order until one returns true. Adding or
 * removing an item subscribes or unsubscribes its OnChange, which invalidates the graph so it
 * repaints. Autoscale gathers the visible data lines that have data for each axis and converts
 * their ranges to that axis's units. SetAxisValues then rounds each range to readable bounds and a
 * step.
 */
namespace WelvaRio {
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Windows.Forms;

  public class TGraphItemManager {
    private BrineNorGraph FGraph;
    /// <summary>
    /// Order matters: index 0 is drawn first and is offered mouse events first.
    /// </summary>
    private List<TGraphItem> FGraphItems;

    private void GraphOnDrawnTriggered(BrineNorGraph Sender, 
                                       TGraphScaling Scaling, 
                                       System.Drawing.Graphics Canvas) {   
      for (int i=0;i<FGraphItems.Count;i++) {
        FGraphItems[i].Draw(Canvas, Scaling);       
      }
    }
    
    private void GraphMouseDownTriggered(object Sender, MouseEventArgs E) {
      // The scaling is rebuilt from the graph's axes on every event, so it reflects any axis
      // change since the last paint; setting ClientRect also sets its ScalingFactor.
      TGraphScaling Scaling=new TGraphScaling(FGraph);
      Scaling.ClientRect=FGraph.ClientRectangle;
      Scaling.PlotRect=FGraph.PlotRectangle;
      for (int i=0;i<FGraphItems.Count;i++) {  
        if (FGraphItems[i].MouseDown(E, Scaling)) {
          i=FGraphItems.Count; // Considiting hit means stop processing     
        }
      }
    }
    
    private void GraphMouseMoveTriggered(object Sender, MouseEventArgs E) {
      TGraphScaling Scaling=new TGraphScaling(FGraph);
      Scaling.ClientRect=FGraph.ClientRectangle;
      Scaling.PlotRect=FGraph.PlotRectangle;
      for (int i=0;i<FGraphItems.Count;i++) {        
        if (FGraphItems[i].MouseMove(E, Scaling)) {
          i=FGraphItems.Count; // Considiting hit means stop processing     
        }
      }
    }
    
    private void GraphMouseUpTriggered(object Sender, MouseEventArgs E) {
      TGraphScaling Scaling=new TGraphScaling(FGraph);
      Scaling.ClientRect=FGraph.ClientRectangle;
      Scaling.PlotRect=FGraph.PlotRectangle;
      for (int i=0;i<FGraphItems.Count;i++) {        
        if (FGraphItems[i].MouseUp(E, Scaling)) {
          i=FGraphItems.Count; // Considiting hit means stop processing     
        }
      } 
    }

    private void GraphKeyDownTriggered(object Sender, KeyEventArgs E) {
    }
    
    /// <summary>
    /// Any item's change event repaints the whole graph.
    /// </summary>
    private void GraphItemChangeTriggered(object Sender, EventArgs E) {
      TGraphItem Item=Sender as TGraphItem;
      if (Item.RectangleValid) {
        FGraph.Invalidate();
      } else {
       FGraph.Invalidate(); 
      }    
    }
    
    /// <summary>
    /// Turns a data range into axis bounds and a step, then writes them to Axis. Time and date axes
    /// take the range unchanged in five equal steps; other linear ranges of nonzero width are
    /// rounded as below.
    /// </summary>
    private void SetAxisValues(TAxis Axis, double min, double max) {
      double TempOrigin;
      double TempExtent;
      double TempInc;
      
      if (Axis.LogScale) {
        // Log axes snap outward to whole decades. Example: min 3, max 450 gives origin 1 and
        // extent 1000. The step is in decades, one for every five decades and never below 1.
        // Values at or below ZeroSubstitute, which have no log when zero or less, are raised to it
        // first, as drawing raises them.
        TempOrigin=Math.Pow(10,Math.Floor(Math.Log10(Math.Max(min,Axis.ZeroSubstitute))));
        TempExtent=Math.Pow(10,Math.Ceiling(Math.Log10(Math.Max(max,Axis.ZeroSubstitute))));
        TempInc=Math.Max(Math.Floor(Math.Log10(TempExtent/TempOrigin)/5),1);
      } else {
        // A single value gets a range around it. Example: 4 gives 2..6 and -4 gives -6..-2, each
        // with a step of 1. A value of 0 gives 0..0 with a step of 0.
        if (min==max) {
          TempOrigin=min-Math.Abs(min)/2;
          TempExtent=max+Math.Abs(max)/2;
          TempInc=(TempExtent-TempOrigin)/4;
        } else if ((Axis.Units==CUnitType.Time)||(Axis.Units==CUnitType.Date)) {
          TempOrigin=min;
          TempExtent=max;
          TempInc=(TempExtent-TempOrigin)/5;
        } else {      
          double TempStep;
          double TempSpan;
          double TempRange=max-min;
          
          // Start step is one fifth of the next power of ten. Example: a range of 37 gives 100/5 =
          // 20. TempSpan then grows in whole steps until it exceeds the range, here 40.
          TempInc=(Math.Pow(10,Math.Ceiling(Math.Log10(TempRange))))/5;
          TempSpan=TempStep=TempInc;
          while (TempSpan<=TempRange) {
            TempSpan=TempSpan+TempStep;
          }        
          // The origin starts at 0 when the data starts at 0 or within one step above it;
          // otherwise it starts at the power of ten at or below min. Negative data starts at minus
          // one step, or at minus the power of ten at or above |min|. Example: with a step of 20,
          // min -3 gives -20 and min -150 gives -1000.
          if (min==0) {
            TempOrigin=0;
          } else if (min>0) {
            if (min<TempStep) {
              TempOrigin=0;
            } else {
              TempOrigin=Math.Pow(10, Math.Floor(Math.Log10(min)));
            }
          } else { // min<0
            if (Math.Abs(min)<TempStep) {
              TempOrigin=-TempStep;
            } else {
              TempOrigin=-Math.Pow(10, Math.Ceiling(Math.Log10(Math.Abs(min))));
            }
          }
          
          // The extent keeps the whole-step span, and the step becomes a fifth of it. Example: min
          // 150 and max 187 give span 40, origin 100, extent 140 and step 8.
          TempExtent=TempOrigin+TempSpan;
          TempInc=(TempExtent-TempOrigin)/5;
          // These loops pull the origin up to the last step below min and push the extent up until
          // it reaches max. Continuing the example, the origin moves to 148 and the extent to 188,
          // giving 148..188 with step 8.
          while (TempOrigin+TempInc<min) {
            TempOrigin=TempOrigin+TempInc;
          }
          while (TempExtent<max) {
            TempExtent=TempExtent+TempInc;
          }
        }
      }
    
      // A reversed axis, whose Origin exceeds its Extent, gets the new range reversed too, so
      // autoscaling keeps its direction. Origin and Extent are read through their getters, so on a
      // log axis the comparison uses substituted values.
      if (Axis.Origin >Axis.Extent ) {
        Axis.Origin=TempExtent;
        Axis.Extent=TempOrigin;
      } else {
        Axis.Origin=TempOrigin;
        Axis.Extent=TempExtent;
      }
      // Each of these three assignments raises the axis's OnChange separately when its value
      // differs.
      Axis.Inc=TempInc;
    }
    
    public TDataLine NewDataLine() {
      TDataLine Item=new TDataLine();
      AddItem(Item);
      return Item;
    }
    
    public TDataPoint NewDataPoint() {
      TDataPoint Item=new TDataPoint();
      AddItem(Item);
      return Item;
    }
    
    public TLabel NewLabel() {
      TLabel Item=new TLabel();
      AddItem(Item);
      return Item;
    }
    
    public TCursor NewCursor() {
      return NewCursor(false);
    }

    /// <summary>
    /// The cursor starts at the middle of the bottom axis and of the chosen vertical axis. Example:
    /// bottom 0..1000 and left 0..50 give (500, 25). Right-axis cursors also get LineColor
    /// DarkOrange.
    /// </summary>
    public TCursor NewCursor(bool RighAxis) {
      TCursor Item=new TCursor();
      Item.RightAxis=RighAxis;
      if (RighAxis) {
         Item.ScaledPosition=new PointD((FGraph.BottomAxis.Origin+FGraph.BottomAxis.Extent)/2, 
                                        (FGraph.RightAxis.Origin+FGraph.RightAxis.Extent)/2);
         Item.LineColor=Color.DarkOrange;
      } else {
        Item.ScaledPosition=new PointD((FGraph.BottomAxis.Origin+FGraph.BottomAxis.Extent)/2, 
                                       (FGraph.LeftAxis.Origin+FGraph.LeftAxis.Extent)/2);
      }
      AddItem(Item);
      return Item;
    }
    
    /// <summary>
    /// Putting the item at index 0 makes it the first to receive mouse events and the first drawn,
    /// so later items paint over it.
    /// </summary>
    public void MoveToFront(TGraphItem Item) {
      FGraphItems.Remove(Item);
      FGraphItems.Insert(0,Item);
    }
    
    /// <summary>
    /// At the end of the list the item is drawn last, over the others, and is offered mouse events
    /// last.
    /// </summary>
    public void SendToBack(TGraphItem Item) {
      FGraphItems.Remove(Item);
      FGraphItems.Add(Item);
    }
    
    
    public void AddItem(TGraphItem Item) {
      // Subscribing here lets the item's property changes repaint the graph; the immediate
      // Invalidate shows the new item.
      Item.OnChange+=new System.EventHandler(GraphItemChangeTriggered);
      FGraphItems.Add(Item);
      FGraph.Invalidate();
    }
    
    public TGraphItem GetItem(int Index) {
      return FGraphItems[Index];
    }
    
    public void RemoveItem(TGraphItem Item) {
      // A new delegate for the same method and target compares equal, so this removes the
      // subscription AddItem made.
      Item.OnChange-=new System.EventHandler(GraphItemChangeTriggered);
      FGraphItems.Remove(Item);
      FGraph.Invalidate();
    }
    
    public void RemoveItem(int Index) {
      FGraphItems[Index].OnChange-=new System.EventHandler(GraphItemChangeTriggered);
      FGraphItems.RemoveAt(Index);
      FGraph.Invalidate();
    }
    
    public void ClearItems() {
      // Unsubscribing first stops removed items from repainting the graph if they change later.
      for (int i=0;i<FGraphItems.Count;i++) {
        FGraphItems[i].OnChange-=new System.EventHandler(GraphItemChangeTriggered);
      }
      FGraphItems.Clear();
      FGraph.Invalidate();
    }
    
	public void LineVis(int linenum, bool value) {
      // An index at or past the end is ignored, as is an item that is not a data line.
      if (linenum>=FGraphItems.Count) {
        return ;
	  }
      if (FGraphItems[linenum] is TDataLine) {
        TDataLine Item=FGraphItems[linenum] as TDataLine;
        Item.Visible = value;
        FGraphItems[linenum] = Item;
	  }
    }
	
	/// <summary>
	/// Returns the YData name of the data line at linenum. An index past the end, an item of
	/// another type or a line without data gives an empty string.
	/// </summary>
	public string GetLineType(int linenum) {
      if (linenum>=FGraphItems.Count) {
        return "";
	  }
      if (FGraphItems[linenum] is TDataLine) {
        TDataLine Item=FGraphItems[linenum] as TDataLine;	  
	    if (Item.HasData) {
          return Item.YData.Name;
		} else {
		   return "";
		}
	  }
	  return "";
    }
	
    public void Autoscale(bool Top, bool Bottom, bool Left, bool Right) {
      List<TDataLine> LinesOnTopAxis=new List<TDataLine>();
      List<TDataLine> LinesOnBottomAxis=new List<TDataLine>();
      List<TDataLine> LinesOnLeftAxis=new List<TDataLine>();
      List<TDataLine> LinesOnRightAxis=new List<TDataLine>();
      
      // With no axis requested there is nothing to do, and the graph is not invalidated.
      if (!(Top|Bottom|Left|Right)) {
        return;
      }
      for (int i=0;i<FGraphItems.Count;i++) {
        if (FGraphItems[i] is TDataLine) {
          TDataLine Item=FGraphItems[i] as TDataLine;
          if (Item.HasData && Item.Visible) {            
            // A line counts toward the top or bottom axis by its TopAxis flag, and toward the
            // right or left axis by RightAxis. It counts only where its data units can convert to
            // that axis's units; a line that fails the check adds nothing to that axis.
            if ((Item.TopAxis)&&
                (Utilities.ConversionValid(Item.XData.Units, FGraph.TopAxis.Units))) {
              LinesOnTopAxis.Add(Item);
            } else if ((!Item.TopAxis)&&
                       (Utilities.ConversionValid(Item.XData.Units, FGraph.BottomAxis.Units))) {
              LinesOnBottomAxis.Add(Item);       
            }
            
            if ((Item.RightAxis)&&
                (Utilities.ConversionValid(Item.YData.Units, FGraph.RightAxis.Units))) {
              LinesOnRightAxis.Add(Item);
            } else if ((!Item.RightAxis)&&
                       (Utilities.ConversionValid(Item.YData.Units, FGraph.LeftAxis.Units))) {
              LinesOnLeftAxis.Add(Item);       
            }
          }
        }
      }
        
      // An axis with no qualifying lines keeps its current range. The range is the smallest
      // converted minimum and the largest converted maximum over the lines; for example, lines
      // spanning 2..8 and 5..12 give 2..12 before rounding.
      if (Top) {
        if (LinesOnTopAxis.Count>0) {
          double min=Utilities.ConvertUnits(LinesOnTopAxis[0].XData.MinValue, LinesOnTopAxis[0].XData.Units, FGraph.TopAxis.Units);
          double max=Utilities.ConvertUnits(LinesOnTopAxis[0].XData.MaxValue, LinesOnTopAxis[0].XData.Units, FGraph.TopAxis.Units);
          
          for (int i=1;i<LinesOnTopAxis.Count;i++) {
            min=Math.Min(Utilities.ConvertUnits(LinesOnTopAxis[i].XData.MinValue, LinesOnTopAxis[i].XData.Units, FGraph.TopAxis.Units), min);
            max=Math.Max(Utilities.ConvertUnits(LinesOnTopAxis[i].XData.MaxValue, LinesOnTopAxis[i].XData.Units, FGraph.TopAxis.Units), max);
          }
          SetAxisValues(FGraph.TopAxis, min, max);
        }
      }
      if (Bottom) {
        if (LinesOnBottomAxis.Count>0) {
          double min=Utilities.ConvertUnits(LinesOnBottomAxis[0].XData.MinValue, LinesOnBottomAxis[0].XData.Units, FGraph.BottomAxis.Units);
          double max=Utilities.ConvertUnits(LinesOnBottomAxis[0].XData.MaxValue, LinesOnBottomAxis[0].XData.Units, FGraph.BottomAxis.Units);
          
          for (int i=1;i<LinesOnBottomAxis.Count;i++) {
            min=Math.Min(Utilities.ConvertUnits(LinesOnBottomAxis[i].XData.MinValue, LinesOnBottomAxis[i].XData.Units, FGraph.BottomAxis.Units), min);
            max=Math.Max(Utilities.ConvertUnits(LinesOnBottomAxis[i].XData.MaxValue, LinesOnBottomAxis[i].XData.Units, FGraph.BottomAxis.Units), max);
          }
          SetAxisValues(FGraph.BottomAxis, min, max);
        }
      } 
      if (Left) {
        if (LinesOnLeftAxis.Count>0) {
          double min=Utilities.ConvertUnits(LinesOnLeftAxis[0].YData.MinValue, LinesOnLeftAxis[0].YData.Units, FGraph.LeftAxis.Units);
          double max=Utilities.ConvertUnits(LinesOnLeftAxis[0].YData.MaxValue, LinesOnLeftAxis[0].YData.Units, FGraph.LeftAxis.Units);
          
          for (int i=1;i<LinesOnLeftAxis.Count;i++) {
            min=Math.Min(Utilities.ConvertUnits(LinesOnLeftAxis[i].YData.MinValue, LinesOnLeftAxis[i].YData.Units, FGraph.LeftAxis.Units), min);
            max=Math.Max(Utilities.ConvertUnits(LinesOnLeftAxis[i].YData.MaxValue, LinesOnLeftAxis[i].YData.Units, FGraph.LeftAxis.Units), max);
          }
          SetAxisValues(FGraph.LeftAxis, min,max);
        }
      }  
      if (Right) {
        if (LinesOnRightAxis.Count>0) {
          double min=Utilities.ConvertUnits(LinesOnRightAxis[0].YData.MinValue, LinesOnRightAxis[0].YData.Units, FGraph.RightAxis.Units);
		  
          double max=Utilities.ConvertUnits(LinesOnRightAxis[0].YData.MaxValue, LinesOnRightAxis[0].YData.Units, FGraph.RightAxis.Units);
          
          for (int i=1;i<LinesOnRightAxis.Count;i++) {
            min=Math.Min(Utilities.ConvertUnits(LinesOnRightAxis[i].YData.MinValue, LinesOnRightAxis[i].YData.Units, FGraph.RightAxis.Units), min);
            max=Math.Max(Utilities.ConvertUnits(LinesOnRightAxis[i].YData.MaxValue, LinesOnRightAxis[i].YData.Units, FGraph.RightAxis.Units), max);
          }
          SetAxisValues(FGraph.RightAxis, min,max);
        }
      } 
      // One final Invalidate repaints after all axes are set.
      FGraph.Invalidate();
    }



    public int ItemCount {get {
      return FGraphItems.Count;
    }}
    
    public BrineNorGraph Graph{get {
      return FGraph;
    }}
    

    
    /// <summary>
    /// The graph must already have its axes, since NewCursor and every mouse event read them
    /// through FGraph.
    /// </summary>
    public TGraphItemManager(BrineNorGraph Graph) {
      FGraph=Graph;
      FGraph.MouseDown+=new MouseEventHandler(GraphMouseDownTriggered);
      FGraph.MouseMove+=new MouseEventHandler(GraphMouseMoveTriggered);
      FGraph.MouseUp+=new MouseEventHandler(GraphMouseUpTriggered);
      
      FGraph.OnDrawn+=new GraphDrawingEvent(GraphOnDrawnTriggered);      
      FGraphItems=new List<TGraphItem>();
    }
  }
}
