/*
 * Abstract base that keeps a connected flag: Connect sets it, Disconnect clears it, and Connected
 * reads it.
 */
namespace Universal 
{
	public abstract class COximeter 
	{

		private bool m_Connected;

		public virtual void Connect()
		{
			m_Connected = true;
		} // Connect
		public virtual void Disconnect(){
			m_Connected = false;
		} // Disconnect
		
		public bool Connected
		{
			get
			{
				return(m_Connected);
			}
		} // Connected
	} // COximeter
} // namespace Universal
