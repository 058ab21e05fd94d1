/*
 * Callback signature handing a graph's scaling and Graphics canvas to drawing handlers.
 */
using System.Drawing;

namespace WelvaRio
{
    public delegate void GraphDrawingEvent(BrineNorGraph Sender, TGraphScaling Scaling, Graphics Canvas);
}
