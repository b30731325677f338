namespace Configurator
{
	/// <summary>
	/// The web service's answer to the firmware query: where the firmware is, its version as a
	/// number and its change log.
	/// </summary>
	public class UpdateInfo
	{
		public string url;
		public float version;
		public string log;
	}

	/// <summary>
	/// The web service's answer to the program-version query: the version as text, the
	/// installer's address and the change log.
	/// </summary>
	public class AppVersionInfo
	{
		public string version;
		public string url;
		public string log;
	}
}
