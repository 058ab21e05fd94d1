/*
 * Callback signatures for COximeter notifications, one also carrying COximeterData.
 */
namespace Universal
{
    public delegate void OximeterHandler(COximeter Sender);
    public delegate void OximeterNewDataHandler(COximeter Sender, COximeterData Data);
}
