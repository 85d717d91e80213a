/*
 * Chooses which Play Games client the plugin uses.
 */
using GooglePlayGames.Android;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native;
using GooglePlayGames.OurUtils;


namespace GooglePlayGames
{
    internal class PlayGamesClientFactory
    {
        internal static GooglePlayGames.BasicApi.IPlayGamesClient GetPlatformPlayGamesClient(
            PlayGamesClientConfiguration config)
        {
            // The Unity editor gets a DummyClient, so editor runs never reach the native or
            // Android layer. Every other platform gets a NativeClient built on an AndroidClient.
            if (UnityEngine.Application.isEditor)
            {
                GooglePlayGames.OurUtils.Logger.d("Creating IPlayGamesClient in editor, using DummyClient.");
                return new GooglePlayGames.BasicApi.DummyClient();
			}
			GooglePlayGames.OurUtils.Logger.d("Creating Android IPlayGamesClient Client");
			return new GooglePlayGames.Native.NativeClient(config, new AndroidClient());
        }
    }
}
