/*
 * Base type for objects drawn over a graph, each placed against the top or bottom axis and the
 * left or right axis. Subclasses supply drawing, hit testing and input handling; an input handler
 * returns true when it consumes an event, which ends the manager's dispatch to the remaining
 * items. Property setters raise OnChange on a real change. Subclasses can build a screen bounding
 * box by calling ResetRectangle and then InflateRectangle for each drawn part.
 */
namespace WelvaRio {
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  
    
  public abstract class TGraphItem {
    private bool FTopAxis;
    private bool FRightAxis;
    private bool FScaled;
    private bool FClipped;
    private Rectangle FItemRectangle;
    private bool FRectangleValid;
    private int FHitWidth;
    private bool FVisible;
    
    public abstract void Draw(Graphics Canvas, TGraphScaling Scaling);
    public abstract bool HitTest(Point TestPoint, TGraphScaling Scaling);
    public abstract bool MouseDown(MouseEventArgs E, TGraphScaling Scaling);
    public abstract bool MouseMove(MouseEventArgs E, TGraphScaling Scaling);
    public abstract bool MouseUp(MouseEventArgs E, TGraphScaling Scaling);
    public abstract bool KeyDown(KeyEventArgs E, TGraphScaling Scaling);
    
    protected void DoChange() {
      if (OnChange!=null) {
        OnChange(this, new EventArgs());
      }
    }
    
    protected void ResetRectangle() {
      // Marks the box empty, so the next InflateRectangle replaces it rather than taking a union
      // with the zero rectangle at 0,0.
      FRectangleValid=false;
      FItemRectangle.X=0;
      FItemRectangle.Y=0;
      FItemRectangle.Height = 0;
      FItemRectangle.Width=0;
    }
    
    protected void InflateRectangle(Rectangle NewRectangle) {
      if (FRectangleValid) {
        FItemRectangle=Rectangle.Union(FItemRectangle, NewRectangle);
      } else {
        FItemRectangle=NewRectangle;
        FRectangleValid=true;
      }      
    }
    
    /// <summary>
    /// A point becomes a zero-size rectangle, and Rectangle.Union takes the outer corners. So the
    /// box (0,0,10,10) with point (20,5) grows to (0,0,20,10).
    /// </summary>
    protected void InflateRectangle(Point NewPoint) {
      Rectangle NewRectangle=new Rectangle(NewPoint, new Size(0, 0));
      if (FRectangleValid) {
        FItemRectangle=Rectangle.Union(FItemRectangle, NewRectangle);
      } else {
        FItemRectangle=NewRectangle;
        FRectangleValid=true;
      }      
    }
    
    public bool TopAxis{get{
      return FTopAxis;
    } set{
      if (FTopAxis!=value) {
        FTopAxis=value;
        DoChange();
      }
    }}

    public bool RightAxis{get{
      return FRightAxis;
    } set{
      if (FRightAxis!=value) {
        FRightAxis=value;
        DoChange();
      }
    }}

    public bool Scaled{get{
      return FScaled;
    } set{
      if (FScaled!=value) {
        FScaled=value;
        DoChange();
      }
    }}

    public bool Clipped{get{
      return FClipped;
    } set{
      if (FClipped!=value) {
        FClipped=value;
        DoChange();
      }
    }}

    public Rectangle ItemRectangle{ get{
      return FItemRectangle;
    }}

    public bool RectangleValid{ get{
      return FRectangleValid;
    }}

    public int HitWidth{get{
      return FHitWidth;
    } set{
      // Changing HitWidth raises no OnChange, so on its own it causes no repaint through the
      // manager.
      FHitWidth=value;
    }}

    public bool Visible{get{
      return FVisible;
    } set {
      if (FVisible!=value) {
        FVisible=value;
        DoChange();
      }
    }}



    public event System.EventHandler OnChange;

    public TGraphItem() {
      FTopAxis=false;
      FRightAxis=false;
      FClipped=true;
      FScaled=false;
      FVisible=true;
      FItemRectangle=new Rectangle(0,0,0,0);
    }
  }
  
 
}
