/*
 * Callback signature for notifications raised by a COptions instance.
 */
namespace Universal
{
  public delegate void OptionsEventHandler(COptions Sender);
}
