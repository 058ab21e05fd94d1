/*
 * Callback signatures for CDataObject notifications, one also naming a child data object.
 */
namespace WelvaRio.DataObjects
{
    public delegate void DataEventHandler(CDataObject Sender);
    public delegate void DataChildEventHandler(CDataObject Sender, CDataObject Child);
}
