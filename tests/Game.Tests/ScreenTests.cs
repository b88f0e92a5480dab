using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// Screens are prefabs that are not here: each test builds the named parts that the screen's code
// looks up, adds the screen's component as its prefab carries it, and does what its buttons do.
[Collection("Engine")]
public class ScreenTests : GameSession
{
	// G4: the message screen opens on the tab it is asked for (the private chats of a new message),
	// and a tab pressed shows its page in place of the other.
	[Fact]
	public void G4_MessageScreenOpensOnTheTabAskedAndSwitchesPages()
	{
		EnterGame();
		GameObject screen = new GameObject(Consts.GM_021XiaoXi);
		SpriteLink link = NewLink(screen);
		string[] tabs = { "system", "world", "private", "friend" };
		link.radioBtns = new NameToRadioButton[tabs.Length];
		link.transforms = new NameToTransform[tabs.Length * 2];
		for (int i = 0; i < tabs.Length; ++i)
		{
			link.radioBtns[i] = new NameToRadioButton { name = tabs[i], radioBtn = Node(screen, "tabs/" + tabs[i]).gameObject.AddComponent<UIToggle>() };
			link.transforms[i * 2] = new NameToTransform { name = tabs[i] + "Page", trans = Node(screen, tabs[i] + "Page") };
			link.transforms[i * 2 + 1] = new NameToTransform { name = tabs[i] + "Num", trans = Node(screen, tabs[i] + "Num") };
			Node(screen, tabs[i] + "Num/label").gameObject.AddComponent<UILabel>();
		}
		link.buttons = Buttons(screen, "closeBtn");

		// what NewMessageOnMainUIManager.OnClickMessageGO does with a private message waiting
		ITogglePanelBase panel = screen.AddComponent<MessagePanel>();
		panel.StartPanelIndex = 2;
		PlayerLoop.RunFrames(2);

		Assert.True(link.GetTransform("privatePage").gameObject.activeSelf);
		Assert.False(link.GetTransform("worldPage").gameObject.activeSelf);

		link.GetCheckBox("world").value = true;

		Assert.True(link.GetTransform("worldPage").gameObject.activeSelf);
		Assert.False(link.GetTransform("privatePage").gameObject.activeSelf);
	}

	static SpriteLink NewLink(GameObject go)
	{
		SpriteLink link = go.AddComponent<SpriteLink>();
		foreach (FieldInfo f in typeof(SpriteLink).GetFields())
			if (f.FieldType.IsArray)
				f.SetValue(link, Array.CreateInstance(f.FieldType.GetElementType(), 0));
		return link;
	}

	// the child at a/b/c, made when missing
	static Transform Node(GameObject root, string path)
	{
		Transform t = root.transform;
		foreach (string name in path.Split('/'))
		{
			Transform child = t.Find(name);
			if (child == null)
			{
				child = new GameObject(name).transform;
				child.parent = t;
			}
			t = child;
		}
		return t;
	}

	static NameToButton[] Buttons(GameObject root, params string[] names)
	{
		NameToButton[] all = new NameToButton[names.Length];
		for (int i = 0; i < names.Length; ++i)
		{
			Transform t = Node(root, names[i]);
			t.gameObject.AddComponent<BoxCollider>();
			all[i] = new NameToButton { name = names[i], btn = t.gameObject.AddComponent<UIButton>() };
		}
		return all;
	}
}
