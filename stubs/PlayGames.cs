// Plain stand-ins for Google Play Games (GooglePlayGames) and the Play services types
// (Com.Google.Android.Gms) that the scripts name. No sign-in: the clients are empty shells.
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
	public interface IPlayGamesClient { }
	public class DummyClient : IPlayGamesClient { }
	public struct PlayGamesClientConfiguration { }
}

namespace GooglePlayGames.Android
{
	public class AndroidClient { }
}

namespace GooglePlayGames.Native
{
	public class NativeClient : BasicApi.IPlayGamesClient
	{
		public readonly Android.AndroidClient androidClient;
		public NativeClient(BasicApi.PlayGamesClientConfiguration configuration, Android.AndroidClient androidClient) { this.androidClient = androidClient; }
	}
}

namespace GooglePlayGames.OurUtils
{
	public static class Logger
	{
		public static void d(string message) => Debug.Log(message);
	}
}

namespace Com.Google.Android.Gms.Common.Api
{
	public class Status { }
	public class PendingResult<R> { }
	public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class Stats_LoadPlayerStatsResultObject { }
}
