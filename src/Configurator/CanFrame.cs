namespace Configurator
{
	/// <summary>
	/// One bus message as the message grid lists it.
	/// </summary>
	public class CanFrame
	{
		public string bus;
		public string frameid;
		public string data;
	}
}
