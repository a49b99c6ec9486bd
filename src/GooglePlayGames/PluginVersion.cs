using System;

namespace GooglePlayGames
{
	/// <summary>
	/// Auto generated file containing code to get the PlugIn version string.
	/// </summary>
	public class PluginVersion
	{
		/// <summary>
		/// Version int (last two digits are revision number and preceding digits are minor and major revision numbers
		/// </summary>
		public const int VersionInt = 2306;

		/// <summary>
		/// The version string.
		/// </summary>
		public const string VersionString = "0.9.02";

		/// <summary>
		/// The minimum version of google play services in long format.
		/// </summary>
		public const long MinGmsCoreVersionCode = 4452000L;
	}
}
