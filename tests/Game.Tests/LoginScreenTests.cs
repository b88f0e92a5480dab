using UnityEngine;
using Xunit;

// Jobs A4–A5: what the login screen's own buttons do, below the screen (its prefab LG_01Login is
// not here, so each test gives the controller the widgets its button reads).
[Collection("Engine")]
public class LoginScreenTests : GameSession
{
	[Fact]
	public void A4_LogOutForgetsThePlatformAccountAndGoesBackToLogin()
	{
		BootToServerList(true);
		Connect();
		LoginSceneController screen = LoginSceneController.Instance;
		UIButton logoutBtn = new GameObject("logoutBtn").AddComponent<UIButton>();
		Link().buttons = new[] { new NameToButton { name = "logoutBtn", btn = logoutBtn } };

		// the log-out button: hidden once pressed, with the log-out text shown
		screen.gameObject.SendMessage("OnClickLogOutBtn", logoutBtn.gameObject, SendMessageOptions.RequireReceiver);
		Assert.False(logoutBtn.gameObject.activeSelf);
		Assert.NotNull(screen.transform.Find("ErrorGO"));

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
		LoginSceneController.Instance.gameObject.SendMessage("OnClickReplayBtn", SendMessageOptions.RequireReceiver);

		// the credits, read as the screen's start reads them
		ThankListConfig cfg = new ThankListConfig("thankslist");
		Assert.True(cfg.LoadConfigFromText((Resources.Load("thankslist", typeof(TextAsset)) as TextAsset).text));
		Assert.Equal(32u, cfg.GetCredits()[0].fontSize);

		// the thank button: the scroll (two columns) opens and moves up, then closes
		Transform list = new GameObject("thankslist").transform;
		list.localScale = Vector3.zero;
		for (int k = 1; k < 3; k++)
			new GameObject("list" + k).transform.parent = list;
		Link().transforms = new[] { new NameToTransform { name = "thankslist", trans = list } };
		LoginSceneController.Instance.gameObject.SendMessage("OnClickThankBtn", SendMessageOptions.RequireReceiver);
		Assert.Equal(Vector3.one, list.localScale);
		Assert.True(list.FindChild("list2").GetComponent<TweenPosition>().to.y > 0);

		LoginSceneController.Instance.gameObject.SendMessage("OnClickThankBtn", SendMessageOptions.RequireReceiver);
		PlayerLoop.RunFrames(1);
		Assert.Equal(Vector3.zero, list.localScale);
		Assert.Null(list.FindChild("list1").GetComponent<TweenPosition>());
	}

	// The login screen's SpriteLink, with no widgets yet.
	static SpriteLink Link()
	{
		SpriteLink link = NewLink(new GameObject("LG_01Login"));
		SetField(LoginSceneController.Instance, "lgSpriteLink", link);
		return link;
	}
}
