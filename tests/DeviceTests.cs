using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native;
using UnityEngine;
using Xunit;

public class DeviceTests : GameTest
{
	[Fact]
	public void J21_ShareSendsATextIntentWithTheStoreLink()
	{
		Make<SocialMedia_Sharing>(s => s.AppstoreLink = "https://play.example/penalty", name: "Penalty Cup").ShareOnAllAppsInstalled();
		Assert.True(Logged("com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent setAction(ACTION_SEND) "
			+ "setType(text/plain) putExtra(EXTRA_SUBJECT, Penalty Cup) putExtra(EXTRA_TEXT, https://play.example/penalty))"));
	}

	[Fact]
	public void J24_PlayGamesClientFitsThePlatform()
	{
		Assert.NotNull(Assert.IsType<NativeClient>(PlayGamesClientFactory.GetPlatformPlayGamesClient(new PlayGamesClientConfiguration())).androidClient);
		// With isEditor set the factory gives DummyClient; otherwise a NativeClient with its
		// Android client.
		Application.isEditor = true;
		Assert.IsType<DummyClient>(PlayGamesClientFactory.GetPlatformPlayGamesClient(new PlayGamesClientConfiguration()));
	}
}
