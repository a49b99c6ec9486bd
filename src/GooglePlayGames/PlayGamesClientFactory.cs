using UnityEngine;
using GooglePlayGames.BasicApi; // for: IPlayGamesClient, DummyClient

namespace GooglePlayGames
{
	/// <summary>
	/// Acts as a Java-style abstract factory for \c PlayGameClient implementations.
	/// </summary>
	internal class PlayGamesClientFactory
	{
		internal static IPlayGamesClient GetPlatformPlayGamesClient()
		{
			// The editor gets a DummyClient so play mode never calls into the Android plugin;
			// every other build gets the Android client.
			if (Application.isEditor)
			{
				return new DummyClient();
			}
			else
			{
				return new Android.AndroidClient();
			}
		}
	}
}
