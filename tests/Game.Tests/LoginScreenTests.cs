using UnityEngine;
using Xunit;

// Jobs A4–A5: what the login screen's own buttons do, on the screen the login scene shows (its
// prefab LG_01Login with the parts GameSession gives it).
[Collection("Engine")]
public class LoginScreenTests : GameSession
{
	[Fact]
	public void A4_LogOutForgetsThePlatformAccountAndGoesBackToLogin()
	{
		BootToServerList(true);
		Connect();
		LoginSceneController screen = LoginSceneController.Instance;
		// the test channel keeps no platform account, so the screen hides its log-out button
		GameObject logoutBtn = Shown("logoutBtn");
		Assert.False(logoutBtn.activeSelf);

		// what the button does where it is shown: hidden once pressed, with the log-out text shown
		logoutBtn.SetActive(true);
		screen.gameObject.SendMessage("OnClickLogOutBtn", logoutBtn, SendMessageOptions.RequireReceiver);
		Assert.False(logoutBtn.activeSelf);
		Assert.Equal(LanguageManager.Instance.GetTextById("static.logoutSuccess"), Shown("ErrorGO").GetComponent<UILabel>().text);

		// the platform's own log-out (or account switch), as its SDK calls back
		PlayerPrefs.SetString(Consts.ND91_ACCOUNT, "nick");
		NdInterface.Instance().OnNdLogout(string.Empty);

		Assert.Equal(string.Empty, PlayerPrefs.GetString(Consts.ND91_ACCOUNT));
		Assert.True(RunUntil(() => !CSocket.Instance.IsConnect() && LoginSceneController.Instance != null && LoginSceneController.Instance != screen), "login scene again");
	}

	[Fact]
	public void A5_MoviePlaysOnceThenOnReplayAndTheCreditsScrollOpensAndCloses()
	{
		PlayerPrefs.SetInt("cgPlay.key", -1);
		BootToServerList(true);
		// the scene's awake, run whole on the scene's camera, played the movie
		Assert.Equal(1, PlayerPrefs.GetInt("cgPlay.key", -1));
		// the replay button's handler (the screen keeps the button hidden)
		LoginSceneController.Instance.gameObject.SendMessage("OnClickReplayBtn", SendMessageOptions.RequireReceiver);

		// the credits (thankslist), one label a line in each of the two columns
		Transform list = Shown("thankslist").transform;
		Transform first = list.FindChild("list1").GetChild(0);
		Assert.Equal(32, first.GetComponent<UILabel>().fontSize);
		Assert.Equal(list.FindChild("list1").childCount, list.FindChild("list2").childCount);

		// the thank button: the scroll opens and moves up, then closes
		Shown("thankBtn").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		Assert.Equal(Vector3.one, list.localScale);
		Assert.True(list.FindChild("list2").GetComponent<TweenPosition>().to.y > 0);

		Shown("thankBtn").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		PlayerLoop.RunFrames(1);
		Assert.Equal(Vector3.zero, list.localScale);
		Assert.Null(list.FindChild("list1").GetComponent<TweenPosition>());
	}
}
